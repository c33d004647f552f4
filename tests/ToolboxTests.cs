using System;
using System.Collections.Generic;
using System.IO;

using Microsoft.VisualStudio.Shell;
using Xunit;


namespace CYNOTEC.Controls.WeldeRa.Tests
{
    public class ToolboxTests
    {
        /// <summary>
        /// Plays Visual Studio's part: records the keys and values that a registration writes.
        /// </summary>
        private class RecordingContext : RegistrationAttribute.RegistrationContext
        {
            public readonly Dictionary<string, Dictionary<string, object>> Keys = new Dictionary<string, Dictionary<string, object>>();

            public override string CodeBase => "file:///controls/WeldeRa.dll";

            public override Type ComponentType => typeof(WeldeRa);

            public override RegistrationAttribute.Key CreateKey(string name)
            {
                Keys[name] = new Dictionary<string, object>();
                return new RecordingKey(Keys[name]);
            }

            public override void RemoveKey(string name) => Keys.Remove(name);

            public override string ComponentPath => throw new NotImplementedException();

            public override string InprocServerPath => throw new NotImplementedException();

            public override TextWriter Log => throw new NotImplementedException();

            public override RegistrationMethod RegistrationMethod => throw new NotImplementedException();

            public override string RootFolder => throw new NotImplementedException();

            public override string EscapePath(string str) => throw new NotImplementedException();

            public override void RemoveKeyIfEmpty(string name) => throw new NotImplementedException();

            public override void RemoveValue(string keyname, string valuename) => throw new NotImplementedException();
        }

        private class RecordingKey : RegistrationAttribute.Key
        {
            private readonly Dictionary<string, object> _values;

            public RecordingKey(Dictionary<string, object> values)
            {
                _values = values;
            }

            public override void SetValue(string valueName, object value) => _values[valueName] = value;

            public override void Close()
            {
            }

            public override RegistrationAttribute.Key CreateSubkey(string name) => throw new NotImplementedException();
        }

        private static readonly string _keyName = "ToolboxControlsInstaller\\" + typeof(WeldeRa).Assembly.FullName;

        [Fact]
        public void RegistersTheControlUnderItsToolboxTabAndUnregistersIt()
        {
            RecordingContext context = new RecordingContext();
            object[] attributes = typeof(WeldeRa).GetCustomAttributes(typeof(RegistrationAttribute), true);
            foreach (RegistrationAttribute attribute in attributes)
            {
                attribute.Register(context);
            }

            Dictionary<string, object> values = context.Keys[_keyName];
            Assert.Equal("CYNOTEC", values[""]);
            Assert.Equal(context.CodeBase, values["Codebase"]);
            Assert.False(values.ContainsKey("WPFControls"));

            foreach (RegistrationAttribute attribute in attributes)
            {
                attribute.Unregister(context);
            }
            Assert.Empty(context.Keys);

            new ProvideToolboxControlAttribute("WPF", true).Register(context);
            Assert.Equal("1", context.Keys[_keyName]["WPFControls"]);
        }
    }
}
