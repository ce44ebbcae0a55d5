using System;
using System.IO;
using System.Xml.Serialization;
using FENRETOR.Viewer.Model;
using Xunit;
using Xunit.Abstractions;
namespace ViewerCore.Tests
{
    public class DebugTests
    {
        private readonly ITestOutputHelper o;
        public DebugTests(ITestOutputHelper o) { this.o = o; }
        [Fact]
        public void Dbg()
        {
            using (Viewer v = new Viewer())
            {
                var ps = new ProjectSettings();
                Viewer.Call(ps, "GetDataFromApplication", v.Model);
                var types = (Type[])typeof(ProjectSettings).GetField("typesToSerialize", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
                try { new XmlSerializer(typeof(ProjectSettings), types).Serialize(new StringWriter(), ps); }
                catch (Exception e) { for (Exception x = e; x != null; x = x.InnerException) o.WriteLine(x.GetType().Name + ": " + x.Message); throw; }
            }
        }
    }
}
