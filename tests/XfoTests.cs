using System;
using System.Collections;
using System.IO;
using System.Xml;
using XfoDotNetCtl;
using Xunit;

namespace Tests {
    public class XfoTests : IDisposable {
        const string Doc = "<?xml version='1.0'?>{0}<list><item>alpha</item><item>beta</item></list>";
        const string Style = "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform' " +
            "xmlns:fo='http://www.w3.org/1999/XSL/Format'><xsl:param name='who' select='\"nobody\"'/>" +
            "<xsl:template match='/list'><fo:root><xsl:for-each select='item'><fo:page-sequence><fo:flow>" +
            "<fo:block><xsl:value-of select='.'/> by <xsl:value-of select='$who'/></fo:block>" +
            "</fo:flow></fo:page-sequence></xsl:for-each></fo:root></xsl:template></xsl:stylesheet>";
        const string Fo = "<fo:root xmlns:fo='http://www.w3.org/1999/XSL/Format'><fo:page-sequence><fo:flow>" +
            "<fo:block>first &amp; <fo:inline>only</fo:inline></fo:block></fo:flow></fo:page-sequence></fo:root>";

        readonly string dir = Path.Combine(Path.GetTempPath(), "xfo-tests-" + Guid.NewGuid().ToString("N"));

        public XfoTests() {
            Directory.CreateDirectory(dir);
        }

        public void Dispose() {
            Directory.Delete(dir, true);
        }

        string Write(string name, string text) {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        static XmlDocument Xml(string text) {
            var doc = new XmlDocument();
            doc.LoadXml(text);
            return doc;
        }

        static MemoryStream Stream(string text) {
            return new MemoryStream(System.Text.Encoding.UTF8.GetBytes(text));
        }

        [Fact]
        public void ExecuteTransformsTheDocumentWithItsParametersAndFormatsIt() {
            string output = Path.Combine(dir, "out.pdf"), fo = Path.Combine(dir, "out.fo");
            using (var xfo = new XfoObj()) {
                xfo.XmlDomDocument = Xml(string.Format(Doc, ""));
                xfo.XmlDomStylesheet = Xml(Style);
                xfo.SetXSLTParam("who", "Ann");
                xfo.OutputFOPath = fo;
                xfo.OutputFilePath = output;
                xfo.Execute();
                Assert.Equal(2, xfo.FormattedPages);
                Assert.Equal("%PDF-", File.ReadAllText(output).Substring(0, 5));
                Assert.Contains("alpha by Ann\nbeta by Ann\n", File.ReadAllText(output));
                Assert.Contains("<fo:block>beta by Ann</fo:block>", File.ReadAllText(fo));

                xfo.XmlDomStylesheet = null;
                xfo.StylesheetURI = Write("style.xsl", Style);
                xfo.ClearXSLTParam();
                xfo.Execute();
                Assert.Contains("alpha by nobody", File.ReadAllText(output));
            }
        }

        [Fact]
        public void ExecuteFormatsTheDocumentAtDocumentUriAndThrowsItsFailure() {
            using (var xfo = new XfoObj()) {
                xfo.DocumentURI = Write("doc.fo", Fo);
                xfo.OutputFilePath = Path.Combine(dir, "out.pdf");
                xfo.Execute();
                Assert.Equal(1, xfo.FormattedPages);
                Assert.EndsWith("\nfirst & only\n", File.ReadAllText(xfo.OutputFilePath));

                xfo.DocumentURI = Path.Combine(dir, "missing.fo");
                var e = Assert.Throws<XfoException>(() => xfo.Execute());
                Assert.Contains("missing.fo", e.Message);
                Assert.Equal(e.Message, ((Exception)e).Message);
            }
        }

        [Fact]
        public void RenderFiresPageEventsAndThrowsTheEngineError() {
            using (var xfo = new XfoObj()) {
                int formatted = 0, rendered = 0;
                string pageText = null;
                xfo.OnFormatPage += page => { formatted++; return 0; };
                xfo.OnRenderPage += (page, emf, width, height) => { rendered++; pageText = new StreamReader(emf).ReadToEnd(); return 0; };
                var output = new MemoryStream();
                xfo.Render(Stream(Fo), output);
                xfo.Render(Xml(Fo), output);
                Assert.Equal(2, formatted);
                Assert.Equal(2, rendered);
                Assert.EndsWith("\nfirst & only\n", pageText);
                Assert.Contains("first & only", System.Text.Encoding.UTF8.GetString(output.ToArray()));

                var e = Assert.Throws<XfoException>(() => xfo.Render(Stream(string.Format(Doc, "")), new MemoryStream()));
                var errors = new ArrayList();
                xfo.GetFormattingError(errors);
                var error = Assert.IsType<XfoErrorInformation>(Assert.Single(errors));
                Assert.True(e.ErrorLevel > 0 && e.ErrorCode > 0);
                Assert.Equal(e.Message, error.ErrorMessage);
                Assert.Equal(e.ErrorLevel, xfo.ErrorLevel);
            }
        }

        [Fact]
        public void RenderWithAStylesheetTransformsWhatIsNotXslFo() {
            using (var xfo = new XfoObj()) {
                var output = new MemoryStream();
                xfo.Render(Stream(string.Format(Doc, "")), Stream(Style), output);
                Assert.Equal(2, xfo.FormattedPages);
                Assert.Contains("beta by nobody", System.Text.Encoding.UTF8.GetString(output.ToArray()));
            }
        }

        [Fact]
        public void ExecuteFindsTheXmlStylesheetInstructionOrSaysThereIsNone() {
            Write("style.xsl", Style);
            using (var xfo = new XfoObj()) {
                xfo.BaseURI = Path.Combine(dir, "doc.xml");
                xfo.XmlDomDocument = Xml(string.Format(Doc, "<?xml-stylesheet href='style.xsl' alternate='yes'?>"));
                xfo.Execute();
                Assert.Equal(2, xfo.FormattedPages);

                xfo.XmlDomDocument = Xml("<?xml-stylesheet href='style.xsl'?><list><item>alpha</item></list>");
                xfo.Execute();
                Assert.Equal(1, xfo.FormattedPages);

                xfo.XmlDomDocument = Xml(string.Format(Doc, ""));
                var e = Assert.Throws<XfoException>(() => xfo.Execute());
                Assert.Equal("XSL Stylesheet is not given.", e.Message);
            }
        }

        [Fact]
        public void SettingsAreReadBackFromTheEngineUntilCleared() {
            var xfo = new XfoObj();
            xfo.WatermarkText = "draft ü";
            xfo.PdfJPEGQuality = 80;
            xfo.PdfTag = true;
            xfo.AddOptionFileURI("a.xml");
            xfo.AddOptionFileURI("b.xml");
            xfo.SetFontAlias("Serif", "Times");
            xfo.EraseFontAlias("Serif");
            xfo.ClearFontAlias();
            Assert.Equal("draft ü", xfo.WatermarkText);
            Assert.Equal(80, xfo.PdfJPEGQuality);
            Assert.True(xfo.PdfTag);
            Assert.Equal(2, xfo.OptionFileCount);
            Assert.Equal("b.xml", xfo.GetOptionFileURI(1));
            xfo.clear();
            Assert.Equal("", xfo.WatermarkText);
            Assert.Equal(0, xfo.OptionFileCount);
            xfo.Dispose();
            xfo.Dispose();
        }
    }
}
