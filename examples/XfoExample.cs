using System;
using System.Collections;
using System.IO;
using System.Xml;
using XfoDotNetCtl;

namespace Examples {
    // XfoDotNetCtl: XfoObj formats XML through the engine (here its stand-in, stubs/XfoInterface74).
    static class XfoExample {
        static XmlDocument Load(string path) {
            var doc = new XmlDocument();
            doc.Load(path);
            return doc;
        }

        public static int Run(string[] args) {
            if (args.Length < 4) {
                Console.Error.WriteLine("usage: mono examples.exe xfo doc.xml style.xsl out.pdf");
                return 2;
            }
            string doc = Path.GetFullPath(args[1]), style = Path.GetFullPath(args[2]), output = Path.GetFullPath(args[3]);
            string fo = Path.ChangeExtension(output, ".fo");
            using (var xfo = new XfoObj()) {
                Console.WriteLine("engine: " + xfo.Version);
                xfo.PdfVersion = 7;
                xfo.TwoPassFormatting = true;
                xfo.AddOptionFileURI("settings-a.xml");
                xfo.AddOptionFileURI("settings-b.xml");
                xfo.SetFontAlias("Helvetica", "Arial");
                Console.WriteLine($"settings read back: PdfVersion={xfo.PdfVersion} TwoPassFormatting={xfo.TwoPassFormatting} " +
                    $"option files={xfo.OptionFileCount} ({xfo.GetOptionFileURI(0)}, {xfo.GetOptionFileURI(1)})");
                xfo.clear();
                Console.WriteLine($"  after clear(): PdfVersion={xfo.PdfVersion} option files={xfo.OptionFileCount}");

                xfo.XmlDomDocument = Load(doc);
                xfo.XmlDomStylesheet = Load(style);
                xfo.SetXSLTParam("title", "Facts");
                xfo.OutputFOPath = fo;
                xfo.OutputFilePath = output;
                xfo.Execute();
                Console.WriteLine($"Execute(document, stylesheet, title=Facts): {xfo.FormattedPages} pages -> {output}, FO -> {fo}");

                xfo.XmlDomDocument = null;
                xfo.DocumentURI = fo;
                xfo.Execute();
                Console.WriteLine($"Execute(DocumentURI={Path.GetFileName(fo)}): {xfo.FormattedPages} pages -> {output}");

                xfo.OnFormatPage += page => { Console.Write($" formatted {page},"); return 0; };
                xfo.OnRenderPage += (page, emf, width, height) => { Console.Write($" rendered {page};"); return 0; };
                Console.Write("Render(FO stream):");
                using (var input = File.OpenRead(fo))
                    xfo.Render(input, new MemoryStream());
                Console.WriteLine($" {xfo.FormattedPages} pages");
                try {
                    using (var input = File.OpenRead(doc))
                        xfo.Render(input, new MemoryStream());
                } catch (XfoException e) {
                    var errors = new ArrayList();
                    xfo.GetFormattingError(errors);
                    Console.WriteLine($"Render(not XSL-FO): XfoException level {e.ErrorLevel} code {e.ErrorCode}: {e.Message} ({errors.Count} message)");
                }

                Console.Write("Render(XML, XSLT):");
                using (var input = File.OpenRead(doc))
                using (var xslt = File.OpenRead(style))
                    xfo.Render(input, xslt, new MemoryStream());
                Console.WriteLine($" {xfo.FormattedPages} pages");
            }

            using (var xfo = new XfoObj()) {
                xfo.XmlDomDocument = Load(doc);
                xfo.BaseURI = doc;
                xfo.Execute();
                Console.WriteLine($"Execute(no stylesheet, <?xml-stylesheet?> of {Path.GetFileName(doc)}): {xfo.FormattedPages} pages");
            }
            Console.WriteLine(output + ":");
            Console.Write(File.ReadAllText(output));
            return 0;
        }
    }
}
