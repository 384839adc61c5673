// Stand-in for the configurator host's device, profile, button and assignment models; not the project's code.
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Ixtelin.Synapse3.Model
{
    /// <summary>
    /// The device model behind Charlotte5VM.GetCharlotte4.
    /// </summary>
    public class Charlotte4Model : INotifyPropertyChanged
    {
        private string _buttonActionName;

        public event PropertyChangedEventHandler PropertyChanged;

        public Charlotte4Profile SelectedProfile { get; set; }
        public ObservableCollection<Charlotte4Profile> GetProfileList { get; set; } = new ObservableCollection<Charlotte4Profile>();
        public bool IsButtonActionVisible { get; set; }
        public bool IsButtonListVisible { get; set; }
        public bool IsFromMacro { get; set; }

        /// <summary>
        /// The clicked key; the host listens for its change.
        /// </summary>
        public string ButtonActionName
        {
            get { return _buttonActionName; }
            set
            {
                _buttonActionName = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ButtonActionName)));
            }
        }
    }

    public class Charlotte4Profile
    {
        public Contract.Common.Profile DeviceProfile { get; set; }
        public string ProfileNameLocal { get; set; }
        public bool IsDualMode { get; set; }
        public ObservableCollection<ButtonGroup> GetSetButtonGroup { get; set; } = new ObservableCollection<ButtonGroup>();
        public GamingModeModel GetGamingMode { get; set; } = new GamingModeModel();
        public FunctionKeyModeModel GetFunctionKeyMode { get; set; } = new FunctionKeyModeModel();
    }

    public class GamingModeModel
    {
        public bool IsDisableAltF4 { get; set; }
        public bool IsDisableAltTab { get; set; }
        public bool IsDisableWindowsKey { get; set; }
    }

    public class FunctionKeyModeModel
    {
        public bool IsMultimediaEnabled { get; set; }
    }

    public class ButtonGroup
    {
        public ObservableCollection<ButtonModel> ButtonList { get; set; } = new ObservableCollection<ButtonModel>();
    }

    public class ButtonModel
    {
        public string ButtonKey { get; set; }
        public string DefaultValue { get; set; }
        public string Assignment { get; set; }
        public string AssignmentValue { get; set; }
        public string MultimediaAssignmentType { get; set; }
        public string MultimediaAssignmentValue { get; set; }
        public string ArrowKeyAssignmentValue { get; set; }
        public object ButtonAssignmentModel { get; set; }
        public bool IsMapped { get; set; }
        public bool IsFocused { get; set; }
        public bool IsDisabled { get; set; }
        public bool IsVisible { get; set; } = true;
        public bool IsInterDeviceNotConnected { get; set; }
        public ObservableCollection<ButtonFunctionModel> FunctionList { get; set; } = new ObservableCollection<ButtonFunctionModel>();
        public TurboModeModel TurboMode { get; set; } = new TurboModeModel();
    }

    public class ButtonFunctionModel
    {
        public string FunctionName { get; set; }
        public bool IsSelected { get; set; }
    }

    public class TurboModeModel
    {
        public bool IsEnabled { get; set; }
        public int TurboSpeed { get; set; }
    }

    public class InterdeviceModel
    {
        public InterdeviceItem SelectedDevice { get; set; } = new InterdeviceItem();
    }

    public class InterdeviceItem
    {
        public Contract.Common.Device Device { get; set; } = new Contract.Common.Device();
    }

    public class SensitivityModel
    {
        public SensitivityModel(bool isDefault)
        {
        }

        public SensitivityStage Stage { get; set; } = new SensitivityStage();
    }

    public class SensitivityStage
    {
        public bool IsXYSensitivityEnabled { get; set; }
        public int XValue { get; set; }
        public int YValue { get; set; }
    }

    public class MacrosConfigrationModel
    {
        public int RepeatCount { get; set; }
        public PlaybackOptionModel SelectedPlybackOption { get; set; } = new PlaybackOptionModel();
    }

    public class PlaybackOptionModel
    {
        public string Option { get; set; }
    }

    public class LaunchProgramsModel
    {
        public bool SelectedProgram { get; set; }
        public bool SelectedWebsite { get; set; }
    }

    public class DefaultModel { }

    public class KeyboardFunctionModel { }

    public class DisableModel { }

    public class HypershiftModel { }

    public class WindowsShortcutsModel { }

    public class Windows8CharmsModel { }

    public class SwitchProfileModel { }
}
