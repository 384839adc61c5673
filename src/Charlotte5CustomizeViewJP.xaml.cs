/*
 * Shows a set of named key elements on mainCanvas and explains and edits their assignments through
 * a Charlotte5VM data context. That context's GetCharlotte4 object holds the selected profile, the
 * profile list, the panel flags and the name of the key being edited. When the control loads, the
 * stored mappings for the selected profile are fetched. GetKeyMappings turns them into assignment
 * text, a selected function, a model and a type on each matching button, and AssignmentBinding
 * then restyles every key element from those button flags. The tooltip and click handlers find the
 * button by the element's Name, explain keys that are locked or disabled, and open or close the
 * assignment panel in the main window. The ICustomizeView methods let outside code set the data
 * context, wrap profiles into new profile models, and read or change the view model's state; most
 * of them cast this.DataContext or a passed object to Charlotte5VM, which throws when it is null
 * or of another type.
 */
using Contract.MappingsLib;
using Ixtelin.Synapse3.Common;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Ixtelin.Synapse3.Charlotte5CustomizeViewJP
{
    public partial class Charlotte5CustomizeViewJP : UserControl, ICustomizeView
    {
        private BrushConverter converter;
        /// <summary>
        /// Replaced by a new MacroClient each time GetKeyMappings meets a macro mapping, and used
        /// there only to fetch macro names and ids so a mapping's Guid can be turned into a
        /// readable name.
        /// </summary>
        private MacroClient objMacroClient;
        /// <summary>
        /// Holds the mappings fetched for the selected profile in the Loaded handler.
        /// GetKeyMappings reads its MappingList, so that handler must have run with a selected
        /// profile first, or the field is still null when GetKeyMappings dereferences it.
        /// </summary>
        private Mappings objKeyMappingList;
        /// <summary>
        /// Created again on each load that has a selected profile, and used only to fetch the
        /// mapping list by profile id.
        /// </summary>
        private MappingClient objMappingClient;

        public Charlotte5CustomizeViewJP()
        {
            // InitializeComponent builds the XAML tree, including mainCanvas and the named key
            // elements that AssignmentBinding and the event handlers look up by Name, so it has to
            // run before any of them.
            this.InitializeComponent();
            this.converter = new BrushConverter();
        }

        /// <summary>
        /// Runs when the control is loaded. With no selected profile it does nothing, and the keys
        /// keep the styling they have in XAML. The DataContext must already be a Charlotte5VM by
        /// then, or the cast in the test throws.
        /// </summary>
        private void Charlotte5CustomizeView_Loaded(object sender, RoutedEventArgs e)
        {
            // The selected profile's stored mappings are loaded, and the standard layer is copied
            // onto the keys before they are styled.
            if (((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile != null)
            {
                objMappingClient = new MappingClient();
                // The profile id is read from the DeviceProfile wrapped by the selected profile
                // model. The result replaces any list kept from an earlier load.
                objKeyMappingList = objMappingClient.GetMappings(((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.DeviceProfile.ProfileId);
                GetKeyMappings(((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.GetSetButtonGroup, false);
                // The order matters: GetKeyMappings sets IsMapped and the assignment fields first,
                // and AssignmentBinding reads those flags to choose each key's style.
                AssignmentBinding();
            }
        }

        #region ICustomizeView Functions

        /// <summary>
        /// Restyles every key element from its button's state. For each button in each group of the
        /// selected profile, it finds the canvas child with the same Name and passes it to a
        /// UtilityFunctions style routine. That routine gets the button's mapped, focused, disabled
        /// and inter-device flags and the profile's gaming and function key settings. It has no
        /// effect when no profile is selected.
        /// </summary>
        public void AssignmentBinding()
        {
            // Any exception thrown while styling is caught and dropped below. The keys after the
            // one that failed keep their old style, and the caller sees no error.
            try
            {
                if (((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile != null)
                {
                    // Read once before the loops, so every key in one pass is styled for the same
                    // dual-mode value.
                    bool IsDual = ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.IsDualMode;

                    // Every group is walked, so a button key that appears in two groups is styled
                    // twice, and the later group's flags decide the final look.
                    foreach (var objGroup in ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.GetSetButtonGroup)
                    {
                        foreach (var btn in objGroup.ButtonList)
                        {
                            // Key_Enter is looked up among Path children and goes to the Enter-key
                            // routine; any other ButtonKey is looked up among Border children.
                            if (btn.ButtonKey == "Key_Enter")
                            {
                                Path obj = null;

                                // The scan compares exact runtime types and does not stop at a
                                // match. When two children share a name, the last one wins; when
                                // none matches, obj stays null and is handed on as null.
                                foreach (var child in this.mainCanvas.Children)
                                {
                                    if (child.GetType() == typeof(Path))
                                    {
                                        if (((Path)child).Name == btn.ButtonKey)
                                        {
                                            obj = (Path)child;
                                        }
                                    }
                                }
                                // Unlike the Border routine below, the Enter routine gets no
                                // multimedia setting and no multimedia or arrow-key flags, only
                                // the mode, state, gaming-mode and inter-device values.
                                UtilityFunctions.UpdateMappedKeyStyleForEUEnterKey(obj, IsDual, btn.IsMapped, btn.IsFocused, btn.IsDisabled, ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.GetGamingMode.IsDisableAltF4, ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.GetGamingMode.IsDisableAltTab, btn.IsInterDeviceNotConnected);

                            }
                            else
                            {
                                Border obj = null;

                                foreach (var child in this.mainCanvas.Children)
                                {
                                    if (child.GetType() == typeof(Border))
                                    {
                                        if (((Border)child).Name == btn.ButtonKey)
                                        {
                                            obj = (Border)child;
                                        }
                                    }
                                }

                                // The two inline booleans are true when the button carries a
                                // non-null, non-empty multimedia or arrow-key assignment value;
                                // those values are what OpenTooltip and MouseClick use to treat a
                                // key as locked.
                                UtilityFunctions.UpdateMappedKeyStyleForSystem(obj, IsDual, btn.IsMapped, btn.IsFocused, btn.IsDisabled, ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.GetGamingMode.IsDisableAltF4, ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.GetGamingMode.IsDisableAltTab, ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.GetFunctionKeyMode.IsMultimediaEnabled, !(String.IsNullOrEmpty(btn.MultimediaAssignmentValue)), !(String.IsNullOrEmpty(btn.ArrowKeyAssignmentValue)), btn.IsInterDeviceNotConnected);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Fills the tooltip panel just before a key's tooltip opens. The button is found by
        /// matching ButtonKey against the sender's Name in every group, and the panel's text blocks
        /// are collapsed first. An inter-device assignment adds a device-name line. Then the first
        /// matching case fills the rest: locked multimedia key, locked arrow key, Windows key,
        /// function keys, hidden button, disconnected device, or the normal case. Disabled buttons
        /// take a shorter path. With no selected profile the panel is left untouched.
        /// </summary>
        private void OpenTooltip(object sender, ToolTipEventArgs e)
        {
            if (((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile != null)
            {
                // The direct cast requires the sender to be a FrameworkElement; its Name is the
                // only link between the visual key and the button model.
                FrameworkElement ButtonAction = (FrameworkElement)sender;

                foreach (var objGroup in ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.GetSetButtonGroup)
                {
                    foreach (var btn in objGroup.ButtonList)
                    {
                        // The loop does not stop at the first match, so a key present in several
                        // groups fills the panel once per match, and the last group's values are
                        // the ones shown.
                        if (btn.ButtonKey == ButtonAction.Name)
                        {
                            // The panel comes from the control's resources by key; FindResource
                            // throws when the key cannot be found, so the null check only guards a
                            // resource whose value is null.
                            StackPanel pnlTooltip = (StackPanel)FindResource("KeyToolTipPanel");

                            if (pnlTooltip != null)
                            {
                                if (!btn.IsDisabled)
                                {
                                    // KeyValue shows the key, KeyAssignment the assignment type
                                    // and KeyAssignmentValue its value; InfoMsg holds the
                                    // cannot-remap notice, InterDeviceName the target device and
                                    // ErrorMsg the disconnected notice.
                                    TextBlock lblkey1 = (TextBlock)UtilityFunctions.FindChild(pnlTooltip, "KeyValue");
                                    TextBlock lblAssignment1 = (TextBlock)UtilityFunctions.FindChild(pnlTooltip, "KeyAssignment");
                                    TextBlock lblValue1 = (TextBlock)UtilityFunctions.FindChild(pnlTooltip, "KeyAssignmentValue");
                                    TextBlock lblInfo1 = (TextBlock)UtilityFunctions.FindChild(pnlTooltip, "InfoMsg");
                                    TextBlock lblinter = (TextBlock)UtilityFunctions.FindChild(pnlTooltip, "InterDeviceName");
                                    TextBlock lblerr = (TextBlock)UtilityFunctions.FindChild(pnlTooltip, "ErrorMsg");

                                    // Everything is collapsed before the cases below pick what to
                                    // show, so lines made visible by an earlier call on this panel
                                    // are hidden again.
                                    lblkey1.Visibility = Visibility.Collapsed;
                                    lblAssignment1.Visibility = Visibility.Collapsed;
                                    lblValue1.Visibility = Visibility.Collapsed;
                                    lblInfo1.Visibility = Visibility.Collapsed;
                                    lblinter.Visibility = Visibility.Collapsed;
                                    lblerr.Visibility = Visibility.Collapsed;

                                    // An inter-device assignment shows the target device's name on
                                    // its own line, in addition to whichever case below fills the
                                    // other labels.
                                    if (btn.ButtonAssignmentModel is Ixtelin.Synapse3.Model.InterdeviceModel)
                                    {
                                        lblinter.Visibility = Visibility.Visible;

                                        Contract.Common.Device objDev = ((Ixtelin.Synapse3.Model.InterdeviceModel)btn.ButtonAssignmentModel).SelectedDevice.Device;

                                        // The device name is a resource whose key joins
                                        // Product_ID, an underscore and Edition_ID; product 12,
                                        // edition 3 gives the key 12_3. If it is missing and
                                        // Product_ID is non-zero, AddDeviceResources is called and
                                        // the lookup is repeated. A Product_ID of zero skips that
                                        // call and ends at DeviceNotFound.
                                        String resourceName = Application.Current.TryFindResource(objDev.Product_ID + "_" + objDev.Edition_ID)?.ToString();
                                        if (resourceName == null && objDev.Product_ID != 0)
                                            UtilityFunctions.AddDeviceResources(objDev);
                                        if (!string.IsNullOrEmpty(Application.Current.TryFindResource(objDev.Product_ID + "_" + objDev.Edition_ID)?.ToString()))
                                        {
                                            lblinter.Text = Application.Current.TryFindResource(objDev.Product_ID + "_" + objDev.Edition_ID)?.ToString();
                                        }
                                        else
                                        {
                                            // FindResource throws when DeviceNotFound is missing
                                            // as well, unlike the TryFindResource lookups above,
                                            // which return null.
                                            lblinter.Text = Application.Current.FindResource("DeviceNotFound").ToString();
                                        }

                                        // The tooltip is moved up by 60 to make room for the extra
                                        // line. The offset stays set on the element for later
                                        // openings, because nothing in this method resets it.
                                        ToolTipService.SetVerticalOffset(ButtonAction, -60);
                                    }

                                    // The lock cases below make InfoMsg visible; only the
                                    // disconnected case uses ErrorMsg instead.
                                    if (lblkey1 != null && lblAssignment1 != null && lblValue1 != null && lblInfo1 != null)
                                    {
                                        lblkey1.Visibility = Visibility.Visible;
                                        lblAssignment1.Visibility = Visibility.Visible;
                                        lblValue1.Visibility = Visibility.Visible;

                                        // The multimedia lock applies when the button has a
                                        // multimedia value and IsDualMode differs from
                                        // IsMultimediaEnabled: dual mode off with multimedia on,
                                        // or dual mode on with multimedia off. With both true or
                                        // both false this case is skipped. MouseClick uses the
                                        // same test to refuse the click.
                                        if (!String.IsNullOrEmpty(btn.MultimediaAssignmentValue) && (((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.IsDualMode == false && ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.GetFunctionKeyMode.IsMultimediaEnabled == true || (((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.IsDualMode == true && ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.GetFunctionKeyMode.IsMultimediaEnabled == false)))
                                        {
                                            lblInfo1.Visibility = Visibility.Visible;

                                            // The key text here is DefaultValue as stored, not
                                            // uppercased as in the later cases.
                                            lblkey1.Text = btn.DefaultValue;
                                            lblInfo1.Text = Application.Current.FindResource("cannotRemapped").ToString();
                                            // Both the multimedia type and the multimedia value
                                            // are used as resource keys, so the text shown comes
                                            // from the application's resources; FindResource
                                            // throws if either key is missing or the type is null.
                                            lblAssignment1.Text = Application.Current.FindResource(btn.MultimediaAssignmentType).ToString();
                                            lblValue1.Text = Application.Current.FindResource(btn.MultimediaAssignmentValue).ToString();
                                        }
                                        else if (!String.IsNullOrEmpty(btn.ArrowKeyAssignmentValue) && ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.IsDualMode == true)
                                        {
                                            lblInfo1.Visibility = Visibility.Visible;

                                            lblkey1.Text = btn.DefaultValue;
                                            lblInfo1.Text = Application.Current.FindResource("cannotRemapped").ToString();
                                            // The assignment is uppercased and the value shown is
                                            // the arrow-key text itself, not a resource lookup.
                                            lblAssignment1.Text = btn.Assignment.ToUpper();
                                            lblValue1.Text = btn.ArrowKeyAssignmentValue;

                                        }
                                        else if (btn.ButtonKey == "Key_Window")
                                        {
                                            // Any enabled Windows key that reaches this case is
                                            // shown as locked, with its default value shown as the
                                            // assignment value.
                                            lblInfo1.Visibility = Visibility.Visible;

                                            lblkey1.Text = btn.DefaultValue?.ToUpper();
                                            lblAssignment1.Text = btn.Assignment;
                                            lblValue1.Text = btn.DefaultValue;
                                            lblInfo1.Text = Application.Current.FindResource("cannotRemapped")?.ToString();
                                        }
                                        else if (btn.ButtonKey == "Key_Left_Function" || btn.ButtonKey == "Key_Right_Function")
                                        {
                                            // Both function keys show the Hypershift resource text
                                            // as both assignment and value, whatever assignment
                                            // they store.
                                            lblInfo1.Visibility = Visibility.Visible;

                                            lblkey1.Text = btn.DefaultValue?.ToUpper();
                                            lblAssignment1.Text = Application.Current.FindResource("IXTELIN_HYPERSHIFT")?.ToString();
                                            lblValue1.Text = Application.Current.FindResource("IXTELIN_HYPERSHIFT")?.ToString();
                                            lblInfo1.Text = Application.Current.FindResource("cannotRemapped")?.ToString();
                                        }
                                        else if (!btn.IsVisible)
                                        {
                                            // A button that is not visible is shown as locked. Its
                                            // value is AssignmentValue when the assignment reads
                                            // DEFAULT in any letter case, otherwise its
                                            // DefaultValue.
                                            lblInfo1.Visibility = Visibility.Visible;

                                            lblkey1.Text = btn.DefaultValue?.ToUpper();
                                            lblAssignment1.Text = btn.Assignment.ToUpper();

                                            if (btn.Assignment.ToUpper() == "DEFAULT")
                                            {
                                                lblValue1.Text = btn.AssignmentValue;
                                            }
                                            else
                                            {
                                                lblValue1.Text = btn.DefaultValue;
                                            }
                                            lblInfo1.Text = Application.Current.FindResource("cannotRemapped")?.ToString();
                                        }
                                        else if (btn.IsInterDeviceNotConnected)
                                        {
                                            // A disconnected inter-device target shows ErrorMsg
                                            // instead of InfoMsg, and the tooltip is moved up by
                                            // 70, which overrides the 60 set above for
                                            // inter-device buttons.
                                            lblerr.Visibility = Visibility.Visible;

                                            lblkey1.Text = btn.DefaultValue?.ToUpper();
                                            lblAssignment1.Text = btn.Assignment;
                                            lblValue1.Text = btn.AssignmentValue;
                                            lblerr.Text = Application.Current.FindResource("DeviceNotConnected")?.ToString();
                                            ToolTipService.SetVerticalOffset(ButtonAction, -70);
                                        }
                                        else
                                        {
                                            // Normal case: no lock notice, just the key, the
                                            // assignment type and its value.
                                            lblkey1.Text = btn.DefaultValue?.ToUpper();

                                            if (btn.IsMapped)
                                            {
                                                // When value and type read the same ignoring case,
                                                // the type is shown as stored; otherwise it is
                                                // uppercased. For example, Assignment Mouse with
                                                // value mouse shows Mouse, and with value Left it
                                                // shows MOUSE. A null Assignment or AssignmentValue
                                                // throws here.
                                                if(btn.AssignmentValue.ToLower() == btn.Assignment.ToLower())
                                                {
                                                    lblAssignment1.Text = btn.Assignment;
                                                    lblValue1.Text = btn.AssignmentValue;
                                                }
                                                else
                                                {
                                                    lblAssignment1.Text = btn.Assignment.ToUpper();
                                                    lblValue1.Text = btn.AssignmentValue;
                                                }    
                                            }
                                            else
                                            {
                                                // An unmapped button always shows its uppercased
                                                // assignment; its value is AssignmentValue when that
                                                // assignment is DEFAULT, otherwise DefaultValue.
                                                lblAssignment1.Text = btn.Assignment.ToUpper();

                                                if (btn.Assignment.ToUpper() == "DEFAULT")
                                                {
                                                    lblValue1.Text = btn.AssignmentValue;
                                                }
                                                else
                                                {
                                                    lblValue1.Text = btn.DefaultValue;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Disabled buttons use only four labels. InterDeviceName and
                                    // ErrorMsg are neither collapsed nor filled on this path.
                                    TextBlock lblkey = (TextBlock)UtilityFunctions.FindChild(pnlTooltip, "KeyValue");
                                    TextBlock lblAssignment = (TextBlock)UtilityFunctions.FindChild(pnlTooltip, "KeyAssignment");
                                    TextBlock lblValue = (TextBlock)UtilityFunctions.FindChild(pnlTooltip, "KeyAssignmentValue");
                                    TextBlock lblInfo = (TextBlock)UtilityFunctions.FindChild(pnlTooltip, "InfoMsg");

                                    lblkey.Visibility = Visibility.Collapsed;
                                    lblAssignment.Visibility = Visibility.Collapsed;
                                    lblValue.Visibility = Visibility.Collapsed;
                                    lblInfo.Visibility = Visibility.Collapsed;

                                    // The three main labels are made visible for every disabled
                                    // key, but text is written only in the two cases below; any
                                    // other disabled key shows whatever text the labels already
                                    // hold.
                                    if (lblkey != null && lblAssignment != null && lblValue != null && lblInfo != null)
                                    {
                                        lblkey.Visibility = Visibility.Visible;
                                        lblAssignment.Visibility = Visibility.Visible;
                                        lblValue.Visibility = Visibility.Visible;

                                        // The Windows key gets the gaming-mode notice only when
                                        // IsDisableWindowsKey is set; otherwise its labels are
                                        // visible with their previous text.
                                        if (btn.ButtonKey == "Key_Window")
                                        {
                                            if (((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.GetGamingMode.IsDisableWindowsKey)
                                            {
                                                lblInfo.Visibility = Visibility.Visible;

                                                lblkey.Text = btn.DefaultValue?.ToUpper();
                                                lblAssignment.Text = btn.Assignment;
                                                lblValue.Text = btn.DefaultValue;
                                                // TryFindResource returns null for a missing key and
                                                // the cast leaves the text null; a resource that is
                                                // not a string makes the cast throw.
                                                lblInfo.Text = (String)Application.Current.TryFindResource("WinKeyGamingModeOn");
                                            }
                                            
                                        }
                                        else if (btn.ButtonAssignmentModel is Ixtelin.Synapse3.Model.HypershiftModel || btn.ButtonAssignmentModel is Ixtelin.Synapse3.Model.DisableModel)
                                        {
                                            lblkey.Text = btn.DefaultValue?.ToUpper();
                                            if (btn.AssignmentValue.ToLower() == btn.Assignment.ToLower())
                                            {
                                                lblAssignment.Text = btn.Assignment;
                                                lblValue.Text = btn.AssignmentValue;
                                            }
                                            else
                                            {
                                                lblAssignment.Text = btn.Assignment.ToUpper();
                                                lblValue.Text = btn.AssignmentValue;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the assignment panel for the clicked key, or closes it for a disabled Left Alt.
        /// Keys that cannot be remapped are stopped by setting Handled and returning before any
        /// panel state or view-model field changes. The button is matched by Name ignoring case,
        /// and only within the first button group. Nothing happens without a selected profile.
        /// </summary>
        private void MouseClick(object sender, MouseButtonEventArgs e)
        {
            if (((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile != null)
            {
                FrameworkElement ButtonAction = (FrameworkElement)sender;

                // The Windows key and both function keys never open the panel from a click,
                // whatever their assignment.
                if (ButtonAction.Name == "Key_Window" || ButtonAction.Name == "Key_Left_Function" || ButtonAction.Name == "Key_Right_Function")
                {
                    // Marking the event handled stops it from reaching handlers further along its
                    // route.
                    e.Handled = true;
                    return;
                }

                // All three elements are searched for by name in the main window's tree. Only the
                // button list is null-checked; the panel is handed to ShowHideButtonMapping as
                // found.
                StackPanel _pnlButtonMapping = UtilityFunctions.FindElementByName<StackPanel>(Application.Current.MainWindow, "pnlButtonAssignments");
                ListBox _lstFunctionList = UtilityFunctions.FindElementByName<ListBox>(Application.Current.MainWindow, "ButtonAssignmentFunctions");
                ListBox _lstButtonList = UtilityFunctions.FindElementByName<ListBox>(Application.Current.MainWindow, "lstButtonList");

                // Only the first group is searched, unlike AssignmentBinding and OpenTooltip,
                // which walk every group. A profile with no groups makes FirstOrDefault return
                // null, and reading ButtonList from it throws.
                var buttonList = ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.GetSetButtonGroup.FirstOrDefault().ButtonList;
                // Lowercasing both sides makes the match case-insensitive, so a Name of key_enter
                // finds ButtonKey Key_Enter. With no match, specificBtn is null and the click does
                // nothing.
                var specificBtn = buttonList.Where(u => u.ButtonKey.ToLower() == ButtonAction.Name.ToLower()).FirstOrDefault();

                if (specificBtn != null)
                {
                    // A Hypershift assignment cannot be opened in dual mode; outside dual mode it
                    // opens like any other key.
                    if (specificBtn.ButtonAssignmentModel is Ixtelin.Synapse3.Model.HypershiftModel && ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.IsDualMode == true)
                    {
                        e.Handled = true;
                        return;
                    }
                    else if(!String.IsNullOrEmpty(specificBtn.MultimediaAssignmentValue) && (((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.IsDualMode == false && ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.GetFunctionKeyMode.IsMultimediaEnabled == true || (((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.IsDualMode == true && ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.GetFunctionKeyMode.IsMultimediaEnabled == false)))
                    {
                        e.Handled = true;
                        return;
                    }
                    else if (!String.IsNullOrEmpty(specificBtn.ArrowKeyAssignmentValue) && ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.IsDualMode == true)
                    {
                        e.Handled = true;
                        return;
                    }

                    if (_lstButtonList != null)
                    {
                        // The list is scrolled to the clicked button whether the panel ends up
                        // opened or closed.
                        _lstButtonList.ScrollIntoView(specificBtn);
                    }

                    // This is true unless the button is disabled and its ButtonKey is exactly
                    // "Key_Left_ALT". The ordinal comparison is case-sensitive.
                    if (!specificBtn.IsDisabled || specificBtn.ButtonKey != "Key_Left_ALT")
                    {
                        // The panel is opened only if it is not already open. The flag is set
                        // before ShowHideButtonMapping so the call receives the new value.
                        // Afterwards ButtonActionName is set to a placeholder and then to the
                        // key's Name, so the final assignment is a change even when the same key
                        // is clicked twice in a row.
                        if (!((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.IsButtonActionVisible)
                        {
                            ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.IsButtonActionVisible = true;
                            UtilityFunctions.ShowHideButtonMapping(_pnlButtonMapping, true, ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.IsButtonListVisible, ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.IsButtonActionVisible, null, 227);
                        }

                        ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.ButtonActionName = "dummy";
                        ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.ButtonActionName = ButtonAction.Name;
                    }
                    else
                    {
                        // A disabled Left Alt closes the panel if it is open, and ButtonActionName
                        // keeps its previous value.
                        if (((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.IsButtonActionVisible)
                        {
                            ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.IsButtonActionVisible = false;
                            UtilityFunctions.ShowHideButtonMapping(_pnlButtonMapping, false, ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.IsButtonListVisible, ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.IsButtonActionVisible, null, 227);
                        }
                    }
                }
            }
        }       

        /// <summary>
        /// Writes the flag on the passed data context and never reads this.DataContext, so it does
        /// not depend on SetDataContext having been called.
        /// </summary>
        public void SetIsFromMacro(bool isFromMacro, object datacontext)
        {
            ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)datacontext).GetCharlotte4.IsFromMacro = isFromMacro;
        }

        /// <summary>
        /// Does nothing; the macro name passed in is ignored.
        /// </summary>
        public void SetMacroName(string macroName)
        {

        }

        /// <summary>
        /// Returns this control itself, typed as UserControl.
        /// </summary>
        public UserControl GetUserContrl()
        {
            return this;
        }

        /// <summary>
        /// This clears the profile list under GetCharlotte4, the one that AddProfileInProfileList
        /// fills and SetProfileOnProfileChangeMapping reads.
        /// </summary>
        public void ClearProfileList()
        {
            ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.GetProfileList.Clear();
        }

        /// <summary>
        /// Wraps the stored profile in a new Charlotte4Profile that carries only DeviceProfile and
        /// the profile's Name. The same instance becomes both the view model's SelectedProfile and
        /// GetCharlotte4's SelectedProfile, so SetIsDual and the other methods see one object.
        /// Mappings are not applied here; that happens in the Loaded handler.
        /// </summary>
        public void SetSelectedProfile(Contract.Common.Profile objProfile, object datacontext)
        {
            Ixtelin.Synapse3.Model.Charlotte4Profile _profileModel = new Ixtelin.Synapse3.Model.Charlotte4Profile()
            {
                DeviceProfile = objProfile,
                ProfileNameLocal = objProfile.Name
            };
            ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)datacontext).GetCharlotte4.SelectedProfile = _profileModel;
            ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)datacontext).SelectedProfile = _profileModel;
        }

        public void SetDataContext(object objDataContext)
        {
            // The handlers and most interface methods cast this value to Charlotte5VM, so it must
            // be one.
            this.DataContext = objDataContext;
        }

        public Contract.Common.Profile GetSelectedProfile()
        {
            // Throws a NullReferenceException when no profile is selected.
            return ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.DeviceProfile;
        }

        public object GetDeviceObject()
        {
            // Returns the GetCharlotte4 object itself, typed as object.
            return ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4;
        }

        /// <summary>
        /// Appends a new wrapper with no duplicate check, so adding the same profile twice gives
        /// two entries; SetProfileOnProfileChangeMapping later takes the first entry whose
        /// ProfileId matches.
        /// </summary>
        public void AddProfileInProfileList(Contract.Common.Profile objProfile, object datacontext)
        {
            Ixtelin.Synapse3.Model.Charlotte4Profile _profileModel = new Ixtelin.Synapse3.Model.Charlotte4Profile()
            {
                DeviceProfile = objProfile,
                ProfileNameLocal = objProfile.Name
            };

            ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)datacontext).GetCharlotte4.GetProfileList.Add(_profileModel);
        }

        public bool GetIsFromMacro(object datacontext)
        {
            // Reads the flag written by SetIsFromMacro, from the passed data context.
            return ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)datacontext).GetCharlotte4.IsFromMacro;
        }

        /// <summary>
        /// Sets this control's DataContext from the argument only when none is set yet, then reads
        /// ButtonActionName from the argument. When a different DataContext is already set, the two
        /// can refer to different view models.
        /// </summary>
        public string GetButtonActionName(object datacontext)
        {
            if (this.DataContext == null)
                this.DataContext = datacontext;

            return ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)datacontext).GetCharlotte4.ButtonActionName;
        }

        public object GetSetButtonGroup(object datacontext)
        {
            // The argument is ignored; the groups always come from this.DataContext's selected
            // profile, and no selected profile throws.
            return ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.SelectedProfile.GetSetButtonGroup;
        }

        /// <summary>
        /// Writes IsDualMode on the view model's SelectedProfile. After SetSelectedProfile or
        /// SetProfileOnProfileChangeMapping, that is the same object as
        /// GetCharlotte4.SelectedProfile, which the handlers read.
        /// </summary>
        public void SetIsDual(bool isDual, object datacontext)
        {
            ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)datacontext).SelectedProfile.IsDualMode = isDual;
        }

        /// <summary>
        /// Runs synchronously on the UI thread through the application's dispatcher, so a caller on
        /// another thread waits until the profile is swapped. The profile list is read from
        /// this.DataContext, but the result is written to the passed data context.
        /// </summary>
        public void SetProfileOnProfileChangeMapping(Guid profileID, object datacontext)
        {
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                // The first list entry with a matching ProfileId wins. With no match, profile is
                // null, building the wrapper below throws, and Dispatcher.Invoke passes that
                // exception back to the caller.
                var profile = ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)this.DataContext).GetCharlotte4.GetProfileList.Where(p => p.DeviceProfile.ProfileId == profileID).FirstOrDefault();

                // A fresh wrapper is built instead of reusing the list entry, so only
                // DeviceProfile and its name carry over, as in SetSelectedProfile.
                Ixtelin.Synapse3.Model.Charlotte4Profile _profileModel = new Ixtelin.Synapse3.Model.Charlotte4Profile()
                {
                    DeviceProfile = profile.DeviceProfile,
                    ProfileNameLocal = profile.DeviceProfile.Name
                };
                ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)datacontext).GetCharlotte4.SelectedProfile = _profileModel;
                ((Ixtelin.Synapse3.ViewModel.Charlotte5VM)datacontext).SelectedProfile = _profileModel;
            }));
        }

        #endregion ICustomizeView Functions

        #region Private Functions

        /// <summary>
        /// Copies the stored mappings of one layer onto the button models. For each mapping whose
        /// IsHyperShift equals isHyperShift, and for each group, the mapping's mouse or DKM input
        /// is turned into a ButtonKey. The first button with that key then gets its assignment
        /// value, its selected function, and usually a model and an assignment type from the
        /// mapping group. Non-default mappings mark it mapped. objKeyMappingList must already be
        /// set, which the Loaded handler does.
        /// </summary>
        private void GetKeyMappings(ObservableCollection<Ixtelin.Synapse3.Model.ButtonGroup> objGroups, bool isHyperShift)
        {
            // Groups are walked inside each mapping, so one mapping can update a matching button
            // in every group.
            foreach (var objMapping in this.objKeyMappingList.MappingList.Where(p => p.IsHyperShift == isHyperShift))
            {
                foreach (var objGroup in objGroups)
                {
                    // _btnKey stays empty when neither input matches a known hardware key, and the
                    // match below then finds only a button whose ButtonKey is empty or all spaces.
                    string _btnKey = string.Empty;

                    // MouseInput is tested before DKMInput, so when both would match, the mouse
                    // key wins. Each test compares the input's ToString text with
                    // UtilityFunctions.GetStringValue of a HardwareKeyType member.
                    if (objMapping.MouseInput.ToString() == UtilityFunctions.GetStringValue(Common.HardwareKeyType.LeftClick)) { _btnKey = UtilityFunctions.GetStringValue(Common.ButtonKeyType.Key_Left_Click); }
                    else if (objMapping.MouseInput.ToString() == UtilityFunctions.GetStringValue(Common.HardwareKeyType.RightClick)) { _btnKey = UtilityFunctions.GetStringValue(Common.ButtonKeyType.Key_Right_Click); }
                    else if (objMapping.MouseInput.ToString() == UtilityFunctions.GetStringValue(Common.HardwareKeyType.ScrollUp)) { _btnKey = UtilityFunctions.GetStringValue(Common.ButtonKeyType.Key_Scroll_Up); }
                    else if (objMapping.MouseInput.ToString() == UtilityFunctions.GetStringValue(Common.HardwareKeyType.ScrollDown)) { _btnKey = UtilityFunctions.GetStringValue(Common.ButtonKeyType.Key_Scroll_Down); }
                    else if (objMapping.MouseInput.ToString() == UtilityFunctions.GetStringValue(Common.HardwareKeyType.Back_ForwardMB1)) { _btnKey = UtilityFunctions.GetStringValue(Common.ButtonKeyType.Key_Back_Forward_MB_1); }
                    else if (objMapping.MouseInput.ToString() == UtilityFunctions.GetStringValue(Common.HardwareKeyType.Back_ForwardMB2)) { _btnKey = UtilityFunctions.GetStringValue(Common.ButtonKeyType.Key_Back_Forward_MB_2); }
                    else if (objMapping.MouseInput.ToString() == UtilityFunctions.GetStringValue(Common.HardwareKeyType.MiddleClick)) { _btnKey = UtilityFunctions.GetStringValue(Common.ButtonKeyType.Key_Middle_Click); }
                    else if (objMapping.DKMInput.ToString() == UtilityFunctions.GetStringValue(Common.HardwareKeyType.DKM1)) { _btnKey = UtilityFunctions.GetStringValue(Common.ButtonKeyType.Key_DKM_1); }
                    else if (objMapping.DKMInput.ToString() == UtilityFunctions.GetStringValue(Common.HardwareKeyType.DKM2)) { _btnKey = UtilityFunctions.GetStringValue(Common.ButtonKeyType.Key_DKM_2); }
                    else if (objMapping.DKMInput.ToString() == UtilityFunctions.GetStringValue(Common.HardwareKeyType.DKM3)) { _btnKey = UtilityFunctions.GetStringValue(Common.ButtonKeyType.Key_DKM_3); }
                    else if (objMapping.DKMInput.ToString() == UtilityFunctions.GetStringValue(Common.HardwareKeyType.DKM4)) { _btnKey = UtilityFunctions.GetStringValue(Common.ButtonKeyType.Key_DKM_4); }

                    // Spaces are removed from ButtonKey before an exact, case-sensitive
                    // comparison. The query is lazy, so each Count and FirstOrDefault below runs
                    // it again against the current list.
                    var matchingButtons = objGroup.ButtonList.Where(p => p.ButtonKey.Replace(" ", "").Equals(_btnKey));

                    // Only the first matching button is updated; further buttons with the same key
                    // are left as they are.
                    if (matchingButtons.Count() > 0)
                    {
                        // Looks for a function named default in any letter case; a default mapping
                        // is skipped entirely when the button has no such function.
                        var defFunc = matchingButtons.FirstOrDefault().FunctionList.Where(p => p.FunctionName.ToLower().Equals("default"));

                        // Default mappings set values but never IsMapped; only the non-default
                        // path at the end marks the button mapped.
                        if (objMapping.IsDefault)
                        {
                            if (defFunc.Count() > 0)
                            {
                                // A default mapping in the Sensitivity group puts the button back
                                // on the DEFAULT assignment with its sensitivity text as value.
                                // ResetDefault becomes the ResetAll text, and a value outside the
                                // six listed leaves AssignmentValue unchanged.
                                if (objMapping.MappingGroup == MappingGroup.Sensitivity)
                                {
                                    if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.Increase)
                                    {
                                        matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.SensitivityAssignmentType.Increase);
                                    }
                                    else if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.Decrease)
                                    {
                                        matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.SensitivityAssignmentType.Decrease);
                                    }
                                    else if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.Cycle)
                                    {
                                        matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.SensitivityAssignmentType.Cycle);
                                    }
                                    else if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.ResetDefault)
                                    {
                                        matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.SensitivityAssignmentType.ResetAll);
                                    }
                                    else if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.Universal)
                                    {
                                        matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.SensitivityAssignmentType.Universal);
                                    }
                                    else if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.Clutch)
                                    {
                                        matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.SensitivityAssignmentType.Clutch);
                                    }

                                    // Here DEFAULT is matched exactly and case-sensitively, unlike
                                    // the lookup above, and every other function is deselected.
                                    foreach (var func in matchingButtons.FirstOrDefault().FunctionList)
                                    {
                                        if (func.FunctionName != "DEFAULT")
                                        {
                                            func.IsSelected = false;
                                        }
                                        else
                                        {
                                            func.IsSelected = true;
                                        }
                                    }

                                    matchingButtons.FirstOrDefault().ButtonAssignmentModel = new Ixtelin.Synapse3.Model.DefaultModel();
                                    matchingButtons.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(Common.AssignmentType.DEFAULT);
                                }
                                else
                                {
                                    // Other default mappings only mark the default function
                                    // selected; the other functions' flags, the Assignment type
                                    // and the model keep their values.
                                    defFunc.FirstOrDefault().IsSelected = true;

                                    // LeftMouseClick is tested in its own if, and a second chain
                                    // starts at RightMouseClick. One value matches at most one
                                    // case, so the result equals a single chain, and a value not
                                    // listed leaves AssignmentValue unchanged.
                                    if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.LeftMouseClick) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MouseAssignmentType.LEFT_MOUSE_CLICK); }
                                    if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.RightMouseClick) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MouseAssignmentType.RIGHT_MOUSE_CLICK); }
                                    else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.MiddleMouseClick) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MouseAssignmentType.MIDDLE_MOUSE_CLICK); }
                                    else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.ScrollDown) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MouseAssignmentType.SCROLL_DOWN); }
                                    else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.ScrollUp) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MouseAssignmentType.SCROLL_UP); }
                                    else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.ScrollLeft) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MouseAssignmentType.SCROLL_LEFT); }
                                    else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.ScrollRight) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MouseAssignmentType.SCROLL_RIGHT); }
                                    else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.Backward) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MouseAssignmentType.BACKWARD); }
                                    else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.Foward) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MouseAssignmentType.FORWARD); }
                                    else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.DoubleClick) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MouseAssignmentType.DOUBLE_CLICK); }
                                }
                            }
                        }
                        else
                        {
                            // Non-default Sensitivity mappings use the same six texts as above but
                            // select the SENSITIVITY function and build a sensitivity model from
                            // the mapping's stage values.
                            if (objMapping.MappingGroup == MappingGroup.Sensitivity)
                            {
                                if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.Increase)
                                {
                                    matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.SensitivityAssignmentType.Increase);
                                }
                                else if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.Decrease)
                                {
                                    matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.SensitivityAssignmentType.Decrease);
                                }
                                else if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.Cycle)
                                {
                                    matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.SensitivityAssignmentType.Cycle);
                                }
                                else if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.ResetDefault)
                                {
                                    matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.SensitivityAssignmentType.ResetAll);
                                }
                                else if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.Universal)
                                {
                                    matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.SensitivityAssignmentType.Universal);
                                }
                                else if (objMapping.SensitivityGroup.SensitivityAssignment == SensitivityAssignment.Clutch)
                                {
                                    matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.SensitivityAssignmentType.Clutch);
                                }

                                foreach (var func in matchingButtons.FirstOrDefault().FunctionList)
                                {
                                    if (func.FunctionName != "SENSITIVITY")
                                    {
                                        func.IsSelected = false;
                                    }
                                    else
                                    {
                                        func.IsSelected = true;
                                    }
                                }

                                // The new model takes its independent X/Y flag and both values
                                // from the mapping. Convert.ToInt32 throws OverflowException for a
                                // value outside the int range.
                                Ixtelin.Synapse3.Model.SensitivityModel objSensitivity = new Ixtelin.Synapse3.Model.SensitivityModel(false);
                                objSensitivity.Stage.IsXYSensitivityEnabled = objMapping.SensitivityGroup.Independent;
                                objSensitivity.Stage.XValue = Convert.ToInt32(objMapping.SensitivityGroup.X);
                                objSensitivity.Stage.YValue = Convert.ToInt32(objMapping.SensitivityGroup.Y);

                                matchingButtons.FirstOrDefault().ButtonAssignmentModel = objSensitivity;
                                matchingButtons.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(Common.AssignmentType.SENSITIVITY);
                            }
                            else if (objMapping.MappingGroup == MappingGroup.Mouse)
                            {
                                // Mouse mappings select the MOUSE function, use the same mouse
                                // texts as the default path, and copy turbo state and keys per
                                // second from the mapping; ButtonAssignmentModel is not replaced
                                // in this branch.
                                foreach (var func in matchingButtons.FirstOrDefault().FunctionList)
                                {
                                    if (func.FunctionName != "MOUSE")
                                    {
                                        func.IsSelected = false;
                                    }
                                    else
                                    {
                                        func.IsSelected = true;
                                    }
                                }

                                if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.LeftMouseClick) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MouseAssignmentType.LEFT_MOUSE_CLICK); }
                                if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.RightMouseClick) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MouseAssignmentType.RIGHT_MOUSE_CLICK); }
                                else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.MiddleMouseClick) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MouseAssignmentType.MIDDLE_MOUSE_CLICK); }
                                else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.ScrollDown) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MouseAssignmentType.SCROLL_DOWN); }
                                else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.ScrollUp) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MouseAssignmentType.SCROLL_UP); }
                                else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.ScrollLeft) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MouseAssignmentType.SCROLL_LEFT); }
                                else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.ScrollRight) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MouseAssignmentType.SCROLL_RIGHT); }
                                else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.Backward) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MouseAssignmentType.BACKWARD); }
                                else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.Foward) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MouseAssignmentType.FORWARD); }
                                else if (objMapping.MouseGroup.MouseAssignment == MouseAssignment.DoubleClick) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MouseAssignmentType.DOUBLE_CLICK); }

                                matchingButtons.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(Common.AssignmentType.MOUSE);
                                matchingButtons.FirstOrDefault().TurboMode.IsEnabled = objMapping.MouseGroup.TurboMode.IsTurbo;
                                matchingButtons.FirstOrDefault().TurboMode.TurboSpeed = objMapping.MouseGroup.TurboMode.KeysPerSecond;
                            }
                            else if (objMapping.MappingGroup == MappingGroup.Windows8Charms)
                            {
                                // Search is tested alone, and a second chain starts at Share. A
                                // given value matches at most one test, so at most one text is
                                // written.
                                if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.Search)
                                {
                                    matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.Windows8CharmsAssignmentType.SEARCH);
                                }

                                if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.Share) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.Windows8CharmsAssignmentType.SHARE); }
                                else if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.Start) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.Windows8CharmsAssignmentType.START); }
                                else if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.Devices) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.Windows8CharmsAssignmentType.DEVICES); }
                                else if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.Settings) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.Windows8CharmsAssignmentType.SETTINGS); }
                                else if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.Action) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.Windows8CharmsAssignmentType.ACTION); }
                                else if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.PreviousScreenShot) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.Windows8CharmsAssignmentType.PREVIOUSSCREENSHOT); }
                                else if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.VoiceSearch) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.Windows8CharmsAssignmentType.VOICESEARCH); }
                                else if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.FullScreenShot) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.Windows8CharmsAssignmentType.FULLSCREENSHOT); }
                                else if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.QuickAction1) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.Windows8CharmsAssignmentType.QUICKACTION1); }
                                else if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.QuickAction2) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.Windows8CharmsAssignmentType.QUICKACTION2); }
                                else if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.QuickAction3) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.Windows8CharmsAssignmentType.QUICKACTION3); }
                                else if (objMapping.Windows8CharmsGroup.Windows8CharmsAssignment == Windows8CharmsAssignment.QuickAction4) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.Windows8CharmsAssignmentType.QUICKACTION4); }

                                foreach (var func in matchingButtons.FirstOrDefault().FunctionList)
                                {
                                    if (func.FunctionName != "WINDOWS 8 CHARMS")
                                    {
                                        func.IsSelected = false;
                                    }
                                    else
                                    {
                                        func.IsSelected = true;
                                    }
                                }

                                matchingButtons.FirstOrDefault().ButtonAssignmentModel = new Ixtelin.Synapse3.Model.Windows8CharmsModel();
                                matchingButtons.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(Common.AssignmentType.WIN8_CHARMS);
                            }
                            else if (objMapping.MappingGroup == MappingGroup.WindowsShortcuts)
                            {
                                // Each shortcut value is mapped to its
                                // WindowsShortcutAssignmentType text; a value not listed leaves
                                // AssignmentValue as it was.
                                if (objMapping.WindowsShortcutGroup.WindowsShortcutAssignment == WindowsShortcutAssignment.GPUIxtelinWallpaper) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.WindowsShortcutAssignmentType.GPURAZER); }
                                else if (objMapping.WindowsShortcutGroup.WindowsShortcutAssignment == WindowsShortcutAssignment.MagnifierStep) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.WindowsShortcutAssignmentType.MAGNIFIER_STEP); }
                                else if (objMapping.WindowsShortcutGroup.WindowsShortcutAssignment == WindowsShortcutAssignment.MagnifierReset) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.WindowsShortcutAssignmentType.MAGNIFIER_RESET); }
                                else if (objMapping.WindowsShortcutGroup.WindowsShortcutAssignment == WindowsShortcutAssignment.MagnifierEnable) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.WindowsShortcutAssignmentType.MAGNIFIER_ENABLE); }
                                else if (objMapping.WindowsShortcutGroup.WindowsShortcutAssignment == WindowsShortcutAssignment.NarratorIxtelinDefault) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.WindowsShortcutAssignmentType.NARRATOR); }
                                else if (objMapping.WindowsShortcutGroup.WindowsShortcutAssignment == WindowsShortcutAssignment.VScrollArrow) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.WindowsShortcutAssignmentType.VSCROLLARROW); }
                                else if (objMapping.WindowsShortcutGroup.WindowsShortcutAssignment == WindowsShortcutAssignment.VScrollTaB) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.WindowsShortcutAssignmentType.VSCROLLTAB); }
                                else if (objMapping.WindowsShortcutGroup.WindowsShortcutAssignment == WindowsShortcutAssignment.HScrollArrow) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.WindowsShortcutAssignmentType.HSCROLLARROW); }
                                else if (objMapping.WindowsShortcutGroup.WindowsShortcutAssignment == WindowsShortcutAssignment.HScrollTaB) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.WindowsShortcutAssignmentType.HSCROLLTAB); }

                                foreach (var func in matchingButtons.FirstOrDefault().FunctionList)
                                {
                                    if (func.FunctionName != "WINDOWS SHORTCUTS")
                                    {
                                        func.IsSelected = false;
                                    }
                                    else
                                    {
                                        func.IsSelected = true;
                                    }
                                }
                                matchingButtons.FirstOrDefault().ButtonAssignmentModel = new Ixtelin.Synapse3.Model.WindowsShortcutsModel();
                                matchingButtons.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(Common.AssignmentType.WINDOWS_SHORTCUTS);
                            }
                            else if (objMapping.MappingGroup == MappingGroup.SwitchProfile)
                            {
                                // The value shown is the profile name stored in the mapping, not
                                // looked up again in the profile list.
                                matchingButtons.FirstOrDefault().AssignmentValue = objMapping.ProfileGroup.Name;
                                foreach (var func in matchingButtons.FirstOrDefault().FunctionList)
                                {
                                    if (func.FunctionName != "SWITCH PROFILE")
                                    {
                                        func.IsSelected = false;
                                    }
                                    else
                                    {
                                        func.IsSelected = true;
                                    }
                                }
                                matchingButtons.FirstOrDefault().ButtonAssignmentModel = new Ixtelin.Synapse3.Model.SwitchProfileModel();
                                matchingButtons.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(Common.AssignmentType.SWITCHPROFILE);
                            }
                            else if (objMapping.MappingGroup == MappingGroup.Macro)
                            {
                                // A new MacroClient is made and the full macro list fetched for
                                // each macro mapping in each group, overwriting the field each
                                // time. If no macro has the mapping's Guid, AssignmentValue keeps
                                // its previous text, but the rest of the macro assignment is still
                                // applied.
                                objMacroClient = new MacroClient();
                                var macroList = objMacroClient.GetAllNameAndIdOnly();

                                // Find returns null when no entry has the Guid; the second Find
                                // repeats the same search to read the name.
                                if (macroList.Find(x => x.Guid == objMapping.MacroGroup.Id) != null)
                                {
                                    matchingButtons.FirstOrDefault().AssignmentValue = macroList.Find(p => p.Guid == objMapping.MacroGroup.Id).Name;
                                }
                                foreach (var func in matchingButtons.FirstOrDefault().FunctionList)
                                {
                                    if (func.FunctionName != "MACRO")
                                    {
                                        func.IsSelected = false;
                                    }
                                    else
                                    {
                                        func.IsSelected = true;
                                    }
                                }

                                Ixtelin.Synapse3.Model.MacrosConfigrationModel objMacro = new Ixtelin.Synapse3.Model.MacrosConfigrationModel();

                                // The repeat count and the playback option are taken from the
                                // mapping into the new macro model.
                                objMacro.RepeatCount = objMapping.MacroGroup.RepeatCount;
                                // Each of the five playback options maps to one
                                // PlayBackOptionsEnum text, with Toggle stored as
                                // REPEAT_UNTIL_RELEASED. Any other option leaves
                                // SelectedPlybackOption.Option as the new model set it.
                                if (objMapping.MacroGroup.MacroPlaybackOption == MacroPlaybackOption.WhilePressed)
                                {
                                    objMacro.SelectedPlybackOption.Option = UtilityFunctions.GetStringValue(PlayBackOptionsEnum.ONLY_WHILE_PRESSED);
                                }
                                else if (objMapping.MacroGroup.MacroPlaybackOption == MacroPlaybackOption.OneTime)
                                {
                                    objMacro.SelectedPlybackOption.Option = UtilityFunctions.GetStringValue(PlayBackOptionsEnum.ONETIME);
                                }
                                else if (objMapping.MacroGroup.MacroPlaybackOption == MacroPlaybackOption.Toggle)
                                {
                                    objMacro.SelectedPlybackOption.Option = UtilityFunctions.GetStringValue(PlayBackOptionsEnum.REPEAT_UNTIL_RELEASED);
                                }
                                else if (objMapping.MacroGroup.MacroPlaybackOption == MacroPlaybackOption.RepeatNTimes)
                                {
                                    objMacro.SelectedPlybackOption.Option = UtilityFunctions.GetStringValue(PlayBackOptionsEnum.REPEAT_A_SPECIAL_NUMBER);
                                }
                                else if (objMapping.MacroGroup.MacroPlaybackOption == MacroPlaybackOption.RepeatUntilPressedAgain)
                                {
                                    objMacro.SelectedPlybackOption.Option = UtilityFunctions.GetStringValue(PlayBackOptionsEnum.REPEAT_INTIL_PRESSED_AGAIN);
                                }

                                matchingButtons.FirstOrDefault().ButtonAssignmentModel = objMacro;
                                matchingButtons.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(Common.AssignmentType.MACRO);
                            }
                            else if (objMapping.MappingGroup == MappingGroup.Multimedia)
                            {
                                // Refresh is tested alone before the chain, and both
                                // MultimediaPlayPause and PlayMusic become the PLAYPAUSE text; a
                                // value not listed leaves AssignmentValue unchanged.
                                if (objMapping.MultimediaGroup.MultimediaAssignment == MultimediaAssignment.Refresh) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MultimediaAssignmentType.REFRESH); }
                                if (objMapping.MultimediaGroup.MultimediaAssignment == MultimediaAssignment.BackToWebsite) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MultimediaAssignmentType.BACK_TO_WEBSITE); }
                                else if (objMapping.MultimediaGroup.MultimediaAssignment == MultimediaAssignment.OpenMediaPlayer) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MultimediaAssignmentType.OPENMEDIAPLAYER); }
                                else if (objMapping.MultimediaGroup.MultimediaAssignment == MultimediaAssignment.Stop) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MultimediaAssignmentType.STOP); }
                                else if (objMapping.MultimediaGroup.MultimediaAssignment == MultimediaAssignment.ForwardToWebsite) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MultimediaAssignmentType.FORWARD_TO_WEBSITE); }
                                else if (objMapping.MultimediaGroup.MultimediaAssignment == MultimediaAssignment.FastForward) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MultimediaAssignmentType.FASTFORWARD); }
                                else if (objMapping.MultimediaGroup.MultimediaAssignment == MultimediaAssignment.MultimediaControl) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MultimediaAssignmentType.MULTIMEDIACONTROL); }
                                else if (objMapping.MultimediaGroup.MultimediaAssignment == MultimediaAssignment.MultimediaPlayPause || objMapping.MultimediaGroup.MultimediaAssignment == MultimediaAssignment.PlayMusic) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MultimediaAssignmentType.PLAYPAUSE); }
                                else if (objMapping.MultimediaGroup.MultimediaAssignment == MultimediaAssignment.PreviousMusic) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MultimediaAssignmentType.PREVMUSIC); }
                                else if (objMapping.MultimediaGroup.MultimediaAssignment == MultimediaAssignment.NextMusic) { matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.MultimediaAssignmentType.NEXTMUSIC); }

                                foreach (var func in matchingButtons.FirstOrDefault().FunctionList)
                                {
                                    if (func.FunctionName != "MULTIMEDIA")
                                    {
                                        func.IsSelected = false;
                                    }
                                    else
                                    {
                                        func.IsSelected = true;
                                    }
                                }

                                matchingButtons.FirstOrDefault().ButtonAssignmentModel = new Ixtelin.Synapse3.Model.WindowsShortcutsModel();
                                matchingButtons.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(Common.AssignmentType.MULTIMEDIA);
                            }
                            else if (objMapping.MappingGroup == MappingGroup.Keyboard)
                            {
                                // The scancode goes through Convert.ToUInt16, which throws
                                // OverflowException outside 0 to 65535, and KeyHelper turns it
                                // into the text shown as the value.
                                matchingButtons.FirstOrDefault().AssignmentValue = new Ixtelin.Synapse3.Common.KeyHelper().GetAssignmentText(Convert.ToUInt16(objMapping.KeyGroup.KeyAssignment.Scancode));

                                foreach (var func in matchingButtons.FirstOrDefault().FunctionList)
                                {
                                    if (func.FunctionName != "KEYBOARD FUNCTION")
                                    {
                                        func.IsSelected = false;
                                    }
                                    else
                                    {
                                        func.IsSelected = true;
                                    }
                                }

                                matchingButtons.FirstOrDefault().ButtonAssignmentModel = new Ixtelin.Synapse3.Model.KeyboardFunctionModel();
                                matchingButtons.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(Common.AssignmentType.KEYBOARD_FUNCTION);
                                // The turbo flag and rate come from the key group, as the Mouse
                                // branch takes them from the mouse group.
                                matchingButtons.FirstOrDefault().TurboMode.IsEnabled = objMapping.KeyGroup.TurboMode.IsTurbo;
                                matchingButtons.FirstOrDefault().TurboMode.TurboSpeed = objMapping.KeyGroup.TurboMode.KeysPerSecond;
                            }
                            else if (objMapping.MappingGroup == MappingGroup.Disable)
                            {
                                // The value is the fixed text Disable rather than a text from an
                                // assignment-type table.
                                matchingButtons.FirstOrDefault().AssignmentValue = "Disable";

                                foreach (var func in matchingButtons.FirstOrDefault().FunctionList)
                                {
                                    if (func.FunctionName != "DISABLE")
                                    {
                                        func.IsSelected = false;
                                    }
                                    else
                                    {
                                        func.IsSelected = true;
                                    }
                                }

                                matchingButtons.FirstOrDefault().ButtonAssignmentModel = new Ixtelin.Synapse3.Model.DisableModel();
                                matchingButtons.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(Common.AssignmentType.DISABLE);
                            }
                            else if (objMapping.MappingGroup == MappingGroup.LaunchProgram)
                            {
                                Ixtelin.Synapse3.Model.LaunchProgramsModel objLaunch = new Ixtelin.Synapse3.Model.LaunchProgramsModel();

                                // Path takes precedence over Url. A program path shows only the
                                // part after its last backslash, so Tools\run.exe shows run.exe.
                                // With both empty, neither flag is set and AssignmentValue is
                                // unchanged.
                                if (objMapping.LaunchGroup.Path != "")
                                {
                                    String fileName = objMapping.LaunchGroup.Path.Split(new char[] { '\\' })[objMapping.LaunchGroup.Path.Split(new char[] { '\\' }).Length - 1];
                                    matchingButtons.FirstOrDefault().AssignmentValue = fileName;
                                    objLaunch.SelectedProgram = true;
                                }
                                else if (objMapping.LaunchGroup.Url != "")
                                {
                                    matchingButtons.FirstOrDefault().AssignmentValue = objMapping.LaunchGroup.Url;
                                    objLaunch.SelectedWebsite = true;
                                }

                                foreach (var func in matchingButtons.FirstOrDefault().FunctionList)
                                {
                                    if (func.FunctionName != "LAUNCH PROGRAM")
                                    {
                                        func.IsSelected = false;
                                    }
                                    else
                                    {
                                        func.IsSelected = true;
                                    }
                                }

                                matchingButtons.FirstOrDefault().ButtonAssignmentModel = objLaunch;
                                matchingButtons.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(Common.AssignmentType.LAUNCH_PROGRAM);
                            }
                            else if (objMapping.MappingGroup == MappingGroup.Hypershift)
                            {
                                // The Hypershift text is written as the value, and the button gets
                                // the model that MouseClick checks to block the click in dual
                                // mode.
                                matchingButtons.FirstOrDefault().AssignmentValue = UtilityFunctions.GetStringValue(Common.HyperShiftAssignmentType.IXTELIN_HYSHIFT);

                                foreach (var func in matchingButtons.FirstOrDefault().FunctionList)
                                {
                                    if (func.FunctionName != "IXTELIN HYPERSHIFT")
                                    {
                                        func.IsSelected = false;
                                    }
                                    else
                                    {
                                        func.IsSelected = true;
                                    }
                                }

                                matchingButtons.FirstOrDefault().ButtonAssignmentModel = new Ixtelin.Synapse3.Model.HypershiftModel();
                                matchingButtons.FirstOrDefault().Assignment = UtilityFunctions.GetStringValue(Common.AssignmentType.IXTELIN_HYPERSHIFT);
                            }
                            // Every non-default mapping marks the button mapped, even when its
                            // MappingGroup matched none of the branches above and nothing else
                            // changed.
                            matchingButtons.FirstOrDefault().IsMapped = true;
                        }
                    }
                }
            }
        }
        #endregion Private Functions
    }
}
