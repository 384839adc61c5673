// Stand-in for the configurator host's shared helpers; not the project's code.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Ixtelin.Synapse3.Common
{
    public static class UtilityFunctions
    {
        /// <summary>
        /// The member's StringValue text, else the member's name.
        /// </summary>
        public static string GetStringValue(Enum value)
        {
            StringValueAttribute attribute = value.GetType().GetField(value.ToString())?
                .GetCustomAttributes(typeof(StringValueAttribute), false).FirstOrDefault() as StringValueAttribute;
            return attribute != null ? attribute.Value : value.ToString();
        }

        /// <summary>
        /// Walks the logical tree below parent for the element of that Name, or null.
        /// </summary>
        public static FrameworkElement FindChild(DependencyObject parent, string childName)
        {
            foreach (object child in LogicalTreeHelper.GetChildren(parent))
            {
                if (child is FrameworkElement element && element.Name == childName)
                    return element;
                if (child is DependencyObject node)
                {
                    FrameworkElement found = FindChild(node, childName);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }

        public static T FindElementByName<T>(DependencyObject root, string name) where T : FrameworkElement
        {
            return root == null ? null : FindChild(root, name) as T;
        }

        /// <summary>
        /// Shows the assignment panel at the given width, or collapses it.
        /// </summary>
        public static void ShowHideButtonMapping(StackPanel panel, bool isShow, bool isButtonListVisible, bool isButtonActionVisible, FrameworkElement other, double width)
        {
            if (panel == null)
                return;
            panel.Width = width;
            panel.Visibility = isShow ? Visibility.Visible : Visibility.Collapsed;
        }

        public static void UpdateMappedKeyStyleForSystem(Border key, bool isDual, bool isMapped, bool isFocused, bool isDisabled, bool isDisableAltF4, bool isDisableAltTab, bool isMultimediaEnabled, bool hasMultimediaValue, bool hasArrowKeyValue, bool isInterDeviceNotConnected)
        {
            if (key == null)
                return;
            key.BorderBrush = KeyBrush(isMapped, isFocused, isInterDeviceNotConnected);
            key.Opacity = isDisabled ? 0.5 : 1;
        }

        public static void UpdateMappedKeyStyleForEUEnterKey(Path key, bool isDual, bool isMapped, bool isFocused, bool isDisabled, bool isDisableAltF4, bool isDisableAltTab, bool isInterDeviceNotConnected)
        {
            if (key == null)
                return;
            key.Stroke = KeyBrush(isMapped, isFocused, isInterDeviceNotConnected);
            key.Opacity = isDisabled ? 0.5 : 1;
        }

        /// <summary>
        /// Puts the device's name into the application's resources under "Product_ID_Edition_ID".
        /// </summary>
        public static void AddDeviceResources(Contract.Common.Device device)
        {
            Application.Current.Resources[device.Product_ID + "_" + device.Edition_ID] = device.Name;
        }

        private static Brush KeyBrush(bool isMapped, bool isFocused, bool isInterDeviceNotConnected)
        {
            if (isInterDeviceNotConnected)
                return Brushes.Red;
            if (isFocused)
                return Brushes.White;
            if (isMapped)
                return Brushes.Green;
            return new SolidColorBrush(Color.FromRgb(0x55, 0x55, 0x55));
        }
    }
}
