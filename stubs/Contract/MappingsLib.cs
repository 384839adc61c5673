// Stand-in for the configurator host's mapping contract; not the project's code.
using System;
using System.Collections.Generic;

namespace Contract.MappingsLib
{
    public class Mappings
    {
        public List<Mapping> MappingList { get; set; } = new List<Mapping>();
    }

    public class Mapping
    {
        public bool IsHyperShift { get; set; }
        public bool IsDefault { get; set; }
        public MouseInput MouseInput { get; set; }
        public DKMInput DKMInput { get; set; }
        public MappingGroup MappingGroup { get; set; }
        public SensitivityGroup SensitivityGroup { get; set; } = new SensitivityGroup();
        public MouseGroup MouseGroup { get; set; } = new MouseGroup();
        public KeyGroup KeyGroup { get; set; } = new KeyGroup();
        public Windows8CharmsGroup Windows8CharmsGroup { get; set; } = new Windows8CharmsGroup();
        public WindowsShortcutGroup WindowsShortcutGroup { get; set; } = new WindowsShortcutGroup();
        public ProfileGroup ProfileGroup { get; set; } = new ProfileGroup();
        public MacroGroup MacroGroup { get; set; } = new MacroGroup();
        public MultimediaGroup MultimediaGroup { get; set; } = new MultimediaGroup();
        public LaunchGroup LaunchGroup { get; set; } = new LaunchGroup();
    }

    public class TurboMode
    {
        public bool IsTurbo { get; set; }
        public int KeysPerSecond { get; set; }
    }

    public class SensitivityGroup
    {
        public SensitivityAssignment SensitivityAssignment { get; set; }
        public bool Independent { get; set; }
        public uint X { get; set; }
        public uint Y { get; set; }
    }

    public class MouseGroup
    {
        public MouseAssignment MouseAssignment { get; set; }
        public TurboMode TurboMode { get; set; } = new TurboMode();
    }

    public class KeyAssignment
    {
        public uint Scancode { get; set; }
    }

    public class KeyGroup
    {
        public KeyAssignment KeyAssignment { get; set; } = new KeyAssignment();
        public TurboMode TurboMode { get; set; } = new TurboMode();
    }

    public class Windows8CharmsGroup
    {
        public Windows8CharmsAssignment Windows8CharmsAssignment { get; set; }
    }

    public class WindowsShortcutGroup
    {
        public WindowsShortcutAssignment WindowsShortcutAssignment { get; set; }
    }

    public class ProfileGroup
    {
        public string Name { get; set; }
    }

    public class MacroGroup
    {
        public Guid Id { get; set; }
        public int RepeatCount { get; set; }
        public MacroPlaybackOption MacroPlaybackOption { get; set; }
    }

    public class MultimediaGroup
    {
        public MultimediaAssignment MultimediaAssignment { get; set; }
    }

    public class LaunchGroup
    {
        public string Path { get; set; } = "";
        public string Url { get; set; } = "";
    }

    public enum MouseInput { None, LeftClick, RightClick, ScrollUp, ScrollDown, Back_ForwardMB1, Back_ForwardMB2, MiddleClick }

    public enum DKMInput { None, DKM1, DKM2, DKM3, DKM4 }

    public enum MappingGroup { Keyboard, Mouse, Sensitivity, Windows8Charms, WindowsShortcuts, SwitchProfile, Macro, Multimedia, Disable, LaunchProgram, Hypershift }

    public enum SensitivityAssignment { Increase, Decrease, Cycle, ResetDefault, Universal, Clutch }

    public enum MouseAssignment { LeftMouseClick, RightMouseClick, MiddleMouseClick, ScrollDown, ScrollUp, ScrollLeft, ScrollRight, Backward, Foward, DoubleClick }

    public enum Windows8CharmsAssignment { Search, Share, Start, Devices, Settings, Action, PreviousScreenShot, VoiceSearch, FullScreenShot, QuickAction1, QuickAction2, QuickAction3, QuickAction4 }

    public enum WindowsShortcutAssignment { GPUIxtelinWallpaper, MagnifierStep, MagnifierReset, MagnifierEnable, NarratorIxtelinDefault, VScrollArrow, VScrollTaB, HScrollArrow, HScrollTaB }

    public enum MacroPlaybackOption { OneTime, WhilePressed, Toggle, RepeatNTimes, RepeatUntilPressedAgain }

    public enum MultimediaAssignment { Refresh, BackToWebsite, OpenMediaPlayer, Stop, ForwardToWebsite, FastForward, MultimediaControl, MultimediaPlayPause, PlayMusic, PreviousMusic, NextMusic }
}
