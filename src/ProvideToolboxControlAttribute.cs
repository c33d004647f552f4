using System;

using Microsoft.VisualStudio.Shell;


namespace CYNOTEC.Controls.WeldeRa
{
    /// <summary>
    /// Puts the control into Visual Studio's toolbox, under the tab name given. Visual Studio calls
    /// Register when it makes the extension's registration.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class ProvideToolboxControlAttribute : RegistrationAttribute
    {
        private const string _toolboxControlsInstallerPath = "ToolboxControlsInstaller\\";

        private readonly string _name;
        private readonly bool _areWpfControls;

        public ProvideToolboxControlAttribute(string name, bool areWpfControls)
        {
            _name = name;
            _areWpfControls = areWpfControls;
        }

        public override void Register(RegistrationContext context)
        {
            using (Key key = context.CreateKey(GetKeyName(context)))
            {
                key.SetValue(String.Empty, _name);
                key.SetValue("Codebase", context.CodeBase);
                if (_areWpfControls)
                {
                    key.SetValue("WPFControls", "1");
                }
            }
        }

        public override void Unregister(RegistrationContext context)
        {
            context.RemoveKey(GetKeyName(context));
        }

        private static string GetKeyName(RegistrationContext context)
        {
            return _toolboxControlsInstallerPath + context.ComponentType.Assembly.FullName;
        }
    }
}
