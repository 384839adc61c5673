// Stand-in for the configurator host's customize-view contract; not the project's code.
using System;
using System.Windows.Controls;

namespace Ixtelin.Synapse3.Common
{
    public interface ICustomizeView
    {
        void AssignmentBinding();

        void SetIsFromMacro(bool isFromMacro, object datacontext);

        void SetMacroName(string macroName);

        UserControl GetUserContrl();

        void ClearProfileList();

        void SetSelectedProfile(Contract.Common.Profile objProfile, object datacontext);

        void SetDataContext(object objDataContext);

        Contract.Common.Profile GetSelectedProfile();

        object GetDeviceObject();

        void AddProfileInProfileList(Contract.Common.Profile objProfile, object datacontext);

        bool GetIsFromMacro(object datacontext);

        string GetButtonActionName(object datacontext);

        object GetSetButtonGroup(object datacontext);

        void SetIsDual(bool isDual, object datacontext);

        void SetProfileOnProfileChangeMapping(Guid profileID, object datacontext);
    }
}
