// Stand-in for the configurator host's common enums; not the project's code.
using System;

namespace Ixtelin.Synapse3.Common
{
    /// <summary>
    /// The text UtilityFunctions.GetStringValue gives for an enum member.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class StringValueAttribute : Attribute
    {
        public StringValueAttribute(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }

    public enum AssignmentType
    {
        [StringValue("Default")] DEFAULT,
        [StringValue("Keyboard Function")] KEYBOARD_FUNCTION,
        [StringValue("Mouse")] MOUSE,
        [StringValue("Sensitivity")] SENSITIVITY,
        [StringValue("Windows 8 Charms")] WIN8_CHARMS,
        [StringValue("Windows Shortcuts")] WINDOWS_SHORTCUTS,
        [StringValue("Switch Profile")] SWITCHPROFILE,
        [StringValue("Macro")] MACRO,
        [StringValue("Multimedia")] MULTIMEDIA,
        [StringValue("Disable")] DISABLE,
        [StringValue("Launch Program")] LAUNCH_PROGRAM,
        [StringValue("Ixtelin Hypershift")] IXTELIN_HYPERSHIFT
    }

    public enum HardwareKeyType { LeftClick, RightClick, ScrollUp, ScrollDown, Back_ForwardMB1, Back_ForwardMB2, MiddleClick, DKM1, DKM2, DKM3, DKM4 }

    public enum ButtonKeyType { Key_Left_Click, Key_Right_Click, Key_Scroll_Up, Key_Scroll_Down, Key_Back_Forward_MB_1, Key_Back_Forward_MB_2, Key_Middle_Click, Key_DKM_1, Key_DKM_2, Key_DKM_3, Key_DKM_4 }

    public enum SensitivityAssignmentType { Increase, Decrease, Cycle, ResetAll, Universal, Clutch }

    public enum MouseAssignmentType { LEFT_MOUSE_CLICK, RIGHT_MOUSE_CLICK, MIDDLE_MOUSE_CLICK, SCROLL_DOWN, SCROLL_UP, SCROLL_LEFT, SCROLL_RIGHT, BACKWARD, FORWARD, DOUBLE_CLICK }

    public enum Windows8CharmsAssignmentType { SEARCH, SHARE, START, DEVICES, SETTINGS, ACTION, PREVIOUSSCREENSHOT, VOICESEARCH, FULLSCREENSHOT, QUICKACTION1, QUICKACTION2, QUICKACTION3, QUICKACTION4 }

    public enum WindowsShortcutAssignmentType { GPURAZER, MAGNIFIER_STEP, MAGNIFIER_RESET, MAGNIFIER_ENABLE, NARRATOR, VSCROLLARROW, VSCROLLTAB, HSCROLLARROW, HSCROLLTAB }

    public enum MultimediaAssignmentType { REFRESH, BACK_TO_WEBSITE, OPENMEDIAPLAYER, STOP, FORWARD_TO_WEBSITE, FASTFORWARD, MULTIMEDIACONTROL, PLAYPAUSE, PREVMUSIC, NEXTMUSIC }

    public enum HyperShiftAssignmentType { IXTELIN_HYSHIFT }

    public enum PlayBackOptionsEnum { ONETIME, ONLY_WHILE_PRESSED, REPEAT_UNTIL_RELEASED, REPEAT_A_SPECIAL_NUMBER, REPEAT_INTIL_PRESSED_AGAIN }
}
