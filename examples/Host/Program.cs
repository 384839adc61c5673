// Does the configurator host's part for this plug-in, and no more: it loads the plug-in, gives it
// a view model and profiles, saves a macro mapping as the host's assignment screen would, and
// shows the view beside the button list and assignment panel that the view looks up by name.
using System;
using System.Windows;
using System.Windows.Controls;
using Contract.MappingsLib;
using Ixtelin.Synapse3.Charlotte5CustomizeViewJP;
using Ixtelin.Synapse3.Common;
using Ixtelin.Synapse3.Model;
using Ixtelin.Synapse3.ViewModel;

namespace Host
{
    public static class Program
    {
        /// <summary>
        /// WPF requires the thread that creates its Application, windows and controls to be
        /// single-threaded apartment, and creating them on any other thread throws
        /// InvalidOperationException.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application app = new Application();
            // These strings go into the application-wide resource dictionary, which resource
            // lookups from any element in this application fall back to, so the plug-in's controls
            // can find them by these keys without a dictionary of their own.
            app.Resources["cannotRemapped"] = "This key cannot be remapped.";
            app.Resources["DeviceNotFound"] = "Device not found";
            app.Resources["DeviceNotConnected"] = "Device not connected";
            app.Resources["IXTELIN_HYPERSHIFT"] = "Hypershift";
            app.Resources["WinKeyGamingModeOn"] = "Gaming mode disables the Windows key.";

            RzCharlotte5TopView plugin = new RzCharlotte5TopView();
            ICustomizeView view = plugin.GetCustomizeView();
            Charlotte5VM vm = new Charlotte5VM();
            // The same vm instance is then passed as the datacontext argument of each profile call
            // below, so the view and those calls all work on one view model.
            view.SetDataContext(vm);

            Contract.Common.Profile work = new Contract.Common.Profile { ProfileId = Guid.NewGuid(), Name = "Work" };
            Contract.Common.Profile game = new Contract.Common.Profile { ProfileId = Guid.NewGuid(), Name = "Game" };
            view.AddProfileInProfileList(work, vm);
            view.AddProfileInProfileList(game, vm);
            // Selecting game matters because game.ProfileId is the key the macro mapping is saved
            // under further down.
            view.SetSelectedProfile(game, vm);

            ButtonGroup group = new ButtonGroup();
            // Substring(4) strips the "Key_" prefix, so "Key_DKM_1" shows "DKM_1" as its default
            // and assigned value, and only Key_Left_ALT starts disabled.
            foreach (string key in new[] { "Key_A", "Key_Enter", "Key_Window", "Key_Left_Function", "Key_Left_ALT", "Key_DKM_1" })
            {
                group.ButtonList.Add(new ButtonModel
                {
                    ButtonKey = key,
                    DefaultValue = key.Substring(4),
                    Assignment = UtilityFunctions.GetStringValue(AssignmentType.DEFAULT),
                    AssignmentValue = key.Substring(4),
                    IsDisabled = key == "Key_Left_ALT"
                });
            }
            // Charlotte4Model as declared here gives SelectedProfile no initial value, so this
            // line depends on the profile calls above having set it; run before them, it would
            // throw NullReferenceException.
            vm.GetCharlotte4.SelectedProfile.GetSetButtonGroup.Add(group);

            // The assignment screen's part: a macro is saved and mapped to the DKM 1 button.
            Contract.MacroLib.Macro macro = new Contract.MacroLib.Macro { Guid = Guid.NewGuid(), Name = "Greeting" };
            // The macro is saved before the mapping so that the Guid the mapping refers to is
            // already in the macro store.
            new MacroClient().SaveMacro(macro);
            Mapping mapping = new Mapping { MappingGroup = MappingGroup.Macro, DKMInput = DKMInput.DKM1 };
            // MacroGroup needs no new object here because Mapping's initializer already creates
            // one.
            mapping.MacroGroup.Id = macro.Guid;
            Mappings mappings = new Mappings();
            mappings.MappingList.Add(mapping);
            // SaveMappings replaces, and does not merge with, whatever list is already stored
            // under this profile id.
            new MappingClient().SaveMappings(game.ProfileId, mappings);

            // ItemsSource is the group's live ObservableCollection, so buttons added to it later
            // appear in the list; DisplayMemberPath shows each ButtonKey.
            ListBox lstButtonList = new ListBox { Name = "lstButtonList", ItemsSource = group.ButtonList, DisplayMemberPath = "ButtonKey", Width = 140 };
            StackPanel pnlButtonAssignments = new StackPanel { Name = "pnlButtonAssignments", Visibility = Visibility.Collapsed };
            TextBlock clickedKey = new TextBlock { DataContext = vm.GetCharlotte4 };
            // ButtonActionName raises PropertyChanged when set, so this text follows the clicked
            // key.
            clickedKey.SetBinding(TextBlock.TextProperty, "ButtonActionName");
            pnlButtonAssignments.Children.Add(clickedKey);

            DockPanel root = new DockPanel();
            DockPanel.SetDock(lstButtonList, Dock.Left);
            DockPanel.SetDock(pnlButtonAssignments, Dock.Right);
            root.Children.Add(lstButtonList);
            root.Children.Add(pnlButtonAssignments);
            // DockPanel fills its last child with the space left over, and the default dock is
            // Left, so the plug-in's content must be added last to sit between the list and the
            // panel.
            root.Children.Add(plugin.GetUiContent());

            // Run blocks until this window closes, and SizeToContent makes the window size itself
            // to the docked content.
            app.Run(new Window { Title = "Host", Content = root, Background = System.Windows.Media.Brushes.Black, SizeToContent = SizeToContent.WidthAndHeight });
        }
    }
}
