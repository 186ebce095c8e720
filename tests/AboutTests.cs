using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace StopWatch.Tests
{
    /// <summary>
    /// frmMain.showAbout indexes [0] on these four attributes of the built program, so each must be
    /// declared with a value.
    /// </summary>
    public class AboutTests
    {
        [Fact]
        public void BuiltProgramDeclaresTheFourAboutValues()
        {
            string exe = Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "src", "bin", "Debug", "net48", "StopWatch.exe");
            Assembly assembly = Assembly.LoadFrom(exe);

            Assert.NotEmpty(assembly.GetCustomAttribute<AssemblyTitleAttribute>().Title);
            Assert.NotEmpty(assembly.GetCustomAttribute<AssemblyDescriptionAttribute>().Description);
            Assert.NotEmpty(assembly.GetCustomAttribute<AssemblyCompanyAttribute>().Company);
            Assert.NotEmpty(assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright);
        }
    }
}
