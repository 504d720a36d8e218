/*
 * Wraps a native formatter object, held as a handle created when the instance is constructed. Its
 * settings are exposed as properties whose getters and setters call straight into DLL functions,
 * with strings passed through StringBuilder buffers and booleans as 0 or 1. Formatting runs either
 * entirely in native code, when no XmlDomDocument is set, or through a managed path that saves or
 * XSLT-transforms a DOM into an in-memory stream and feeds it to Render. Render gives the native
 * side read and write callbacks over .NET streams, plus message, page-format and page-render
 * callbacks, each kept alive by a GCHandle for the duration of the call. Messages reported during
 * a run accumulate in m_errors for GetFormattingError. When the native call fails, the last
 * message is thrown as an XfoException.
 */
using System;
using System.Xml;
using System.Collections;
using System.Text;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Runtime.InteropServices;
using System.IO;

namespace XfoDotNetCtl
{
    public partial class XfoObj : IDisposable
    {
        /// <summary>
        /// Native handle created by the field initializer, so every constructed instance owns one
        /// native object. Every DLL call below passes it, and Dispose sets it to IntPtr.Zero after
        /// releasing it.
        /// </summary>
        IntPtr m_obj = DLL.xfo_createXfoObject();
        /// <summary>
        /// Holds one XfoException per message the native side reports during Render or during the
        /// native-only path of Execute. It is cleared at the start of each such run and by clear(),
        /// and GetFormattingError copies it out.
        /// </summary>
        ArrayList m_errors = new ArrayList();

        /// <summary>
        /// Raised with each page number the native formatter reports; the handler's int result is
        /// handed back to the native side unchanged. Native code only learns of it if a handler is
        /// attached when Render starts.
        /// </summary>
        public delegate int FormatPageEventHandler(int pageNumber);
        public event FormatPageEventHandler OnFormatPage = null;

        /// <summary>
        /// pageEmf wraps the native page bytes directly without copying them, or is null when the
        /// native pointer is zero. The handler's int result goes back to the native side.
        /// </summary>
        public delegate int RenderPageEventHandler(int pageNumber, System.IO.Stream pageEmf, float pageWidth, float pageHeight);
        public event RenderPageEventHandler OnRenderPage = null;

        /// <summary>
        /// Nothing to do here, because the native object was already created by the m_obj
        /// initializer.
        /// </summary>
        public XfoObj()
        {
        }

        /// <summary>
        /// Public disposal entry point; it releases the native object through the protected
        /// overload.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        /// <summary>
        /// Finalizer path, so a native object that was never disposed is still released when the
        /// instance is collected.
        /// </summary>
        ~XfoObj()
        {
            Dispose();
        }
        /// <summary>
        /// Releases the native object whatever disposing is, then zeroes the handle. A second call,
        /// such as the finalizer running after an explicit Dispose, therefore finds IntPtr.Zero and
        /// does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (m_obj != IntPtr.Zero)
                DLL.xfo_releaseXfoObject(m_obj);
            m_obj = IntPtr.Zero;
        }

        /// <summary>
        /// Default 4096-character buffer; the string getters pass it to native code together with
        /// its Capacity as the size limit.
        /// </summary>
        StringBuilder makeSB()
        {
            return new StringBuilder(4096);
        }
        /// <summary>
        /// Sized buffers for values that can run longer than the default, for example the 8192
        /// characters used by ErrorMessage.
        /// </summary>
        StringBuilder makeSB(int len)
        {
            return new StringBuilder(len);
        }
        /// <summary>
        /// Wraps a value for a native setter. A null string gives an empty builder, so setting any
        /// string property to null sends an empty string.
        /// </summary>
        StringBuilder makeSB(string str)
        {
            return new StringBuilder(str);
        }

        /// <summary>
        /// Reads a null-terminated UTF-16 string from native memory; every callback below that
        /// receives text from the DLL goes through it.
        /// </summary>
        string marshalPtr(IntPtr ptr)
        {
            return Marshal.PtrToStringUni(ptr);
        }

        /// <summary>
        /// Read-only; the result is whatever the native object writes into the 4096-character
        /// buffer.
        /// </summary>
        public string Version
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getVersionW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
        }

        /// <summary>
        /// String properties share this pattern: the getter fills a 4096-character buffer, and the
        /// setter passes the value in a StringBuilder. The string overload of xslTransform loads a
        /// document from such a URI.
        /// </summary>
        public string DocumentURI
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getDocumentURIW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setDocumentURIW(m_obj, sb);
            }
        }
        /// <summary>
        /// Set-only from outside. When it is set, Execute takes the managed path and formats this
        /// DOM instead of making the single native call.
        /// </summary>
        public XmlDocument XmlDomDocument { private get; set; }

        /// <summary>
        /// Execute loads this URI with XslCompiledTransform only when XmlDomStylesheet is not set.
        /// An empty value leaves xslt null, and the stylesheet is then looked up through
        /// xml-stylesheet instructions in the document.
        /// </summary>
        public string StylesheetURI
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getStylesheetURIW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setStylesheetURIW(m_obj, sb);
            }
        }

        public string StylesheetTitle
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getStylesheetTitleW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setStylesheetTitleW(m_obj, sb);
            }
        }
        /// <summary>
        /// Set-only from outside, and it takes precedence over StylesheetURI in Execute, where the
        /// DOM is loaded directly into an XslCompiledTransform.
        /// </summary>
        public XmlDocument XmlDomStylesheet { private get; set; }

        /// <summary>
        /// The three-stream Render compares this with 4; any other value makes it let native code
        /// inspect the input and stylesheet first.
        /// </summary>
        public int FormatterType
        {
            get
            {
                return DLL.xfo_getFormatterType(m_obj);
            }
            set
            {
                DLL.xfo_setFormatterType(m_obj, value);
            }
        }

        public string HtmlDefaultCharset
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getHtmlDefaultCharsetW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setHtmlDefaultCharsetW(m_obj, sb);
            }
        }

        /// <summary>
        /// The getter reads the option file at index 0 only. GetOptionFileURI reads any index, and
        /// OptionFileCount reports the count.
        /// </summary>
        public string OptionFileURI
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getOptionFileURIW(m_obj, sb, sb.Capacity, 0);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setOptionFileURIW(m_obj, sb);
            }
        }
        public int OptionFileCount
        {
            get { return DLL.xfo_getOptionFileCount(m_obj); }
        }

        /// <summary>
        /// Render temporarily replaces this with its outDevice argument and restores the previous
        /// value in a finally block, so the caller's setting survives a Render call even when it
        /// throws.
        /// </summary>
        public string PrinterName
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getPrinterNameW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setPrinterNameW(m_obj, sb);
            }
        }

        public string PrinterSettingURI
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getPrinterSettingURIW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setPrinterSettingURIW(m_obj, sb);
            }
        }

        /// <summary>
        /// When empty, Execute renders with no output stream, and Render's writer callback then
        /// discards the rendered bytes.
        /// </summary>
        public string OutputFilePath
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getOutputFilePathW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setOutputFilePathW(m_obj, sb);
            }
        }

        public string OutputFOPath
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getOutputFOPathW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setOutputFOPathW(m_obj, sb);
            }
        }

        public string HyphenDicPath
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getHyphenDicPathW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setHyphenDicPathW(m_obj, sb);
            }
        }

        public string ExternalXSLT
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getExternalXSLTW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setExternalXSLTW(m_obj, sb);
            }
        }
        public string XSLTParamFormat
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getXSLTParamFormatW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setXSLTParamFormatW(m_obj, sb);
            }
        }

        public string BaseURI
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getBaseURIW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setBaseURIW(m_obj, sb);
            }
        }

        /// <summary>
        /// Read-only; the value comes from the native object with no managed caching.
        /// </summary>
        public int FormattedPages
        {
            get { return DLL.xfo_getFormattedPages(m_obj); }
        }

        /// <summary>
        /// Boolean properties cross the native boundary as int. Any nonzero result reads as true,
        /// and the setter sends 1 or 0.
        /// </summary>
        public bool TwoPassFormatting
        {
            get { return DLL.xfo_getTwoPassFormatting(m_obj) != 0; }
            set { DLL.xfo_setTwoPassFormatting(m_obj, value ? 1 : 0); }
        }

        public bool MultiVolume
        {
            get { return DLL.xfo_getMultiVolume(m_obj) != 0; }
            set { DLL.xfo_setMultiVolume(m_obj, value ? 1 : 0); }
        }

        /// <summary>
        /// Volume and page numbers are passed through unchanged; there is no range check on the
        /// managed side.
        /// </summary>
        public int StartVolume
        {
            get { return DLL.xfo_getStartVolume(m_obj); }
            set { DLL.xfo_setStartVolume(m_obj, value); }
        }

        public int EndVolume
        {
            get { return DLL.xfo_getEndVolume(m_obj); }
            set { DLL.xfo_setEndVolume(m_obj, value); }
        }
        public int TotalVolumeCount
        {
            get { return DLL.xfo_getTotalVolumeCount(m_obj); }
        }
        public int OutputVolumeCount
        {
            get { return DLL.xfo_getOutputVolumeCount(m_obj); }
        }

        public int StartPage
        {
            get { return DLL.xfo_getStartPage(m_obj); }
            set { DLL.xfo_setStartPage(m_obj, value); }
        }

        public int EndPage
        {
            get { return DLL.xfo_getEndPage(m_obj); }
            set { DLL.xfo_setEndPage(m_obj, value); }
        }

        public int ExitLevel
        {
            get { return DLL.xfo_getExitLevel(m_obj); }
            set { DLL.xfo_setExitLevel(m_obj, value); }
        }

        public int ErrorLevel
        {
            get { return DLL.xfo_getErrorLevel(m_obj); }
        }
        public int ErrorCode
        {
            get { return DLL.xfo_getErrorCode(m_obj); }
        }
        /// <summary>
        /// Uses an 8192-character buffer, twice the default, for the message text.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                StringBuilder sb = makeSB(8192);
                DLL.xfo_getErrorMessageW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
        }
        public int ErrorStreamType
        {
            get { return DLL.xfo_getErrorStreamType(m_obj); }
            set { DLL.xfo_setErrorStreamType(m_obj, value); }
        }

        public int PdfVersion
        {
            get { return DLL.xfo_getPdfVersion(m_obj); }
            set { DLL.xfo_setPdfVersion(m_obj, value); }
        }
        public int PdfEncryptLevel
        {
            get { return DLL.xfo_getPdfEncryptLevel(m_obj); }
            set { DLL.xfo_setPdfEncryptLevel(m_obj, value); }
        }
        public bool PdfTag
        {
            get { return DLL.xfo_getPdfTag(m_obj) != 0; }
            set { DLL.xfo_setPdfTag(m_obj, value ? 1 : 0); }
        }
        public bool PdfReversePage
        {
            get { return DLL.xfo_getPdfReversePage(m_obj) != 0; }
            set { DLL.xfo_setPdfReversePage(m_obj, value ? 1 : 0); }
        }

        /// <summary>
        /// Set-only: there is no getter, so the password cannot be read back through this class.
        /// </summary>
        public string PdfUserPassword
        {
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setPdfUserPasswordW(m_obj, sb);
            }
        }
        public string PdfOwnerPassword
        {
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setPdfOwnerPasswordW(m_obj, sb);
            }
        }

        public bool PdfNoPrinting
        {
            get { return DLL.xfo_getPdfNoPrinting(m_obj) != 0; }
            set { DLL.xfo_setPdfNoPrinting(m_obj, value ? 1 : 0); }
        }
        public bool PdfNoChanging
        {
            get { return DLL.xfo_getPdfNoChanging(m_obj) != 0; }
            set { DLL.xfo_setPdfNoChanging(m_obj, value ? 1 : 0); }
        }
        public bool PdfNoContentCopying
        {
            get { return DLL.xfo_getPdfNoContentCopying(m_obj) != 0; }
            set { DLL.xfo_setPdfNoContentCopying(m_obj, value ? 1 : 0); }
        }
        public bool PdfNoAddingOrChangingComments
        {
            get { return DLL.xfo_getPdfNoAddingOrChangingComments(m_obj) != 0; }
            set { DLL.xfo_setPdfNoAddingOrChangingComments(m_obj, value ? 1 : 0); }

        }
        public bool PdfNoFillForm
        {
            get { return DLL.xfo_getPdfNoFillForm(m_obj) != 0; }
            set { DLL.xfo_setPdfNoFillForm(m_obj, value ? 1 : 0); }
        }
        public bool PdfNoAccessibility
        {
            get { return DLL.xfo_getPdfNoAccessibility(m_obj) != 0; }
            set { DLL.xfo_setPdfNoAccessibility(m_obj, value ? 1 : 0); }
        }
        public bool PdfNoAssembleDoc
        {
            get { return DLL.xfo_getPdfNoAssembleDoc(m_obj) != 0; }
            set { DLL.xfo_setPdfNoAssembleDoc(m_obj, value ? 1 : 0); }
        }

        public int PdfEmbedAllFontsEx
        {
            get { return DLL.xfo_getPdfEmbedAllFontsEx(m_obj); }
            set { DLL.xfo_setPdfEmbedAllFontsEx(m_obj, value); }
        }
        /// <summary>
        /// Reads through an 8096-character buffer instead of the default 4096.
        /// </summary>
        public string PdfEmbedFonts
        {
            get
            {
                StringBuilder sb = makeSB(8096);
                DLL.xfo_getPdfEmbedFontsW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setPdfEmbedFontsW(m_obj, sb);
            }
        }
        public int PdfEmbedSubsetFontPercentage
        {
            get { return DLL.xfo_getPdfEmbedSubsetFontPercentage(m_obj); }
            set { DLL.xfo_setPdfEmbedSubsetFontPercentage(m_obj, value); }
        }
        public bool PdfErrorOnEmbedFault
        {
            get { return DLL.xfo_getPdfErrorOnEmbedFault(m_obj) != 0; }
            set { DLL.xfo_setPdfErrorOnEmbedFault(m_obj, value ? 1 : 0); }
        }
        public bool PdfErrorOnMissingGlyph
        {
            get { return DLL.xfo_getPdfErrorOnMissingGlyph(m_obj) != 0; }
            set { DLL.xfo_setPdfErrorOnMissingGlyph(m_obj, value ? 1 : 0); ; }
        }

        public int PdfPrintingAllowed
        {
            get { return DLL.xfo_getPdfPrintingAllowed(m_obj); }
            set { DLL.xfo_setPdfPrintingAllowed(m_obj, value); }
        }

        /// <summary>
        /// Integer options like this one are forwarded unchanged, with no managed-side check.
        /// </summary>
        public int PdfImageCompression
        {
            get { return DLL.xfo_getPdfImageCompression(m_obj); }
            set { DLL.xfo_setPdfImageCompression(m_obj, value); }
        }
        public int PdfJPEGQuality
        {
            get { return DLL.xfo_getPdfJPEGQuality(m_obj); }
            set { DLL.xfo_setPdfJPEGQuality(m_obj, value); }
        }

        public bool PdfPutImageColorProfile
        {
            get { return DLL.xfo_getPdfPutImageColorProfile(m_obj) != 0; }
            set { DLL.xfo_setPdfPutImageColorProfile(m_obj, value ? 1 : 0); }
        }

        public int PdfImageDownSampling
        {
            get { return DLL.xfo_getPdfImageDownSampling(m_obj); }
            set { DLL.xfo_setPdfImageDownSampling(m_obj, value); }
        }
        public int PdfImageDownSamplingTarget
        {
            get { return DLL.xfo_getPdfImageDownSamplingTarget(m_obj); }
            set { DLL.xfo_setPdfImageDownSamplingTarget(m_obj, value); }
        }
        public int PdfImageDownSamplingDPI
        {
            get { return DLL.xfo_getPdfImageDownSamplingDPI(m_obj); }
            set { DLL.xfo_setPdfImageDownSamplingDPI(m_obj, value); }
        }

        public int PdfGrayscaleImageCompression
        {
            get { return DLL.xfo_getPdfGrayscaleImageCompression(m_obj); }
            set { DLL.xfo_setPdfGrayscaleImageCompression(m_obj, value); }
        }
        public int PdfGrayscaleJPEGQuality
        {
            get { return DLL.xfo_getPdfGrayscaleJPEGQuality(m_obj); }
            set { DLL.xfo_setPdfGrayscaleJPEGQuality(m_obj, value); }
        }

        public int PdfGrayscaleImageDownSampling
        {
            get { return DLL.xfo_getPdfGrayscaleImageDownSampling(m_obj); }
            set { DLL.xfo_setPdfGrayscaleImageDownSampling(m_obj, value); }
        }
        public int PdfGrayscaleImageDownSamplingTarget
        {
            get { return DLL.xfo_getPdfGrayscaleImageDownSamplingTarget(m_obj); }
            set { DLL.xfo_setPdfGrayscaleImageDownSamplingTarget(m_obj, value); }
        }
        public int PdfGrayscaleImageDownSamplingDPI
        {
            get { return DLL.xfo_getPdfGrayscaleImageDownSamplingDPI(m_obj); }
            set { DLL.xfo_setPdfGrayscaleImageDownSamplingDPI(m_obj, value); }
        }

        public int PdfMonochromeImageCompression
        {
            get { return DLL.xfo_getPdfMonochromeImageCompression(m_obj); }
            set { DLL.xfo_setPdfMonochromeImageCompression(m_obj, value); }
        }

        public int PdfMonochromeJPEGQuality
        {
            get { return DLL.xfo_getPdfMonochromeJPEGQuality(m_obj); }
            set { DLL.xfo_setPdfMonochromeJPEGQuality(m_obj, value); }
        }

        public int PdfMonochromeImageDownSampling
        {
            get { return DLL.xfo_getPdfMonochromeImageDownSampling(m_obj); }
            set { DLL.xfo_setPdfMonochromeImageDownSampling(m_obj, value); }
        }
        public int PdfMonochromeImageDownSamplingTarget
        {
            get { return DLL.xfo_getPdfMonochromeImageDownSamplingTarget(m_obj); }
            set { DLL.xfo_setPdfMonochromeImageDownSamplingTarget(m_obj, value); }
        }
        public int PdfMonochromeImageDownSamplingDPI
        {
            get { return DLL.xfo_getPdfMonochromeImageDownSamplingDPI(m_obj); }
            set { DLL.xfo_setPdfMonochromeImageDownSamplingDPI(m_obj, value); }
        }

        public bool PdfLinearize
        {
            get { return DLL.xfo_getPdfLinearize(m_obj) != 0; }
            set { DLL.xfo_setPdfLinearize(m_obj, value ? 1 : 0); }
        }
        public bool PdfCompressContentStream
        {
            get { return DLL.xfo_getPdfCompressContentStream(m_obj) != 0; }
            set { DLL.xfo_setPdfCompressContentStream(m_obj, value ? 1 : 0); }
        }
        public bool PdfUseLaunchForRelativeURI
        {
            get { return DLL.xfo_getPdfUseLaunchForRelativeURI(m_obj) != 0; }
            set { DLL.xfo_setPdfUseLaunchForRelativeURI(m_obj, value ? 1 : 0); }
        }

        public int PdfRGBConversion
        {
            get { return DLL.xfo_getPdfRGBConversion(m_obj); }
            set { DLL.xfo_setPdfRGBConversion(m_obj, value); }
        }
        public bool PdfConvertImageColorSpace
        {
            get { return DLL.xfo_getPdfConvertImageColorSpace(m_obj) != 0; }
            set { DLL.xfo_setPdfConvertImageColorSpace(m_obj, value ? 1 : 0); }
        }

        public int PdfRasterizeResolution
        {
            get { return DLL.xfo_getPdfRasterizeResolution(m_obj); }
            set { DLL.xfo_setPdfRasterizeResolution(m_obj, value); }
        }
        public bool PdfImport3DAnnotation
        {
            get { return DLL.xfo_getPdfImport3DAnnotation(m_obj) != 0; }
            set { DLL.xfo_setPdfImport3DAnnotation(m_obj, value ? 1 : 0); }
        }

        /// <summary>
        /// Set-only, unlike PdfOutputHeight and PdfOutputWidth, which have getters.
        /// </summary>
        public string PdfOutputScale
        {
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setPdfOutputScaleW(m_obj, sb);
            }
        }

        public string PdfOutputHeight
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getPdfOutputHeightW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setPdfOutputHeightW(m_obj, sb);
            }
        }
        public string PdfOutputWidth
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getPdfOutputWidthW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setPdfOutputWidthW(m_obj, sb);
            }
        }
        public bool PdfErrorOnPDFXFault
        {
            get { return DLL.xfo_getPdfErrorOnPDFXFault(m_obj) != 0; }
            set { DLL.xfo_setPdfErrorOnPDFXFault(m_obj, value ? 1 : 0); }
        }

        public int SvgVersion
        {
            get { return DLL.xfo_getSvgVersion(m_obj); }
            set { DLL.xfo_setSvgVersion(m_obj, value); }
        }
        public int SvgImageProcessingType
        {
            get { return DLL.xfo_getSvgImageProcessingType(m_obj); }
            set { DLL.xfo_setSvgImageProcessingType(m_obj, value); }
        }
        /// <summary>
        /// Also reads through an 8096-character buffer rather than the default.
        /// </summary>
        public string SvgImageCopyPath
        {
            get
            {
                StringBuilder sb = makeSB(8096);
                DLL.xfo_getSvgImageCopyPathW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setSvgImageCopyPathW(m_obj, sb);
            }
        }
        public bool SvgGzipCompression
        {
            get { return DLL.xfo_getSvgGzipCompression(m_obj) != 0; }
            set { DLL.xfo_setSvgGzipCompression(m_obj, value ? 1 : 0); }
        }
        public bool SvgSingleFile
        {
            get { return DLL.xfo_getSvgSingleFile(m_obj) != 0; }
            set { DLL.xfo_setSvgSingleFile(m_obj, value ? 1 : 0); }
        }
        public bool SvgImageRename
        {
            get { return DLL.xfo_getSvgImageRename(m_obj) != 0; }
            set { DLL.xfo_setSvgImageRename(m_obj, value ? 1 : 0); }
        }
        public string SvgImagePrefix
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getSvgImagePrefixW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setSvgImagePrefixW(m_obj, sb);
            }
        }
        public bool SvgSinglePageNumber
        {
            get { return DLL.xfo_getSvgSinglePageNumber(m_obj) != 0; }
            set { DLL.xfo_setSvgSinglePageNumber(m_obj, value ? 1 : 0); }
        }
        public string SvgFormat
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getSvgFormatW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setSvgFormatW(m_obj, sb);
            }
        }
        public int SvgImageConversion
        {
            get { return DLL.xfo_getSvgImageConversion(m_obj); }
            set { DLL.xfo_setSvgImageConversion(m_obj, value); }
        }
        public int SvgJPEGQuality
        {
            get { return DLL.xfo_getSvgJPEGQuality(m_obj); }
            set { DLL.xfo_setSvgJPEGQuality(m_obj, value); }
        }
        public int SvgRasterizeResolution
        {
            get { return DLL.xfo_getSvgRasterizeResolution(m_obj); }
            set { DLL.xfo_setSvgRasterizeResolution(m_obj, value); }
        }
        public string SvgSingleFileMaxHeight
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getSvgSingleFileMaxHeightW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setSvgSingleFileMaxHeightW(m_obj, sb);
            }
        }
        public int SvgSingleFileMaxPages
        {
            get { return DLL.xfo_getSvgSingleFileMaxPages(m_obj); }
            set { DLL.xfo_setSvgSingleFileMaxPages(m_obj, value); }
        }
        public int SvgImageDownsamplingDPI
        {
            get { return DLL.xfo_getSvgImageDownsamplingDPI(m_obj); }
            set { DLL.xfo_setSvgImageDownsamplingDPI(m_obj, value); }
        }
        public int SvgImageDownsamplingMethod
        {
            get { return DLL.xfo_getSvgImageDownsamplingMethod(m_obj); }
            set { DLL.xfo_setSvgImageDownsamplingMethod(m_obj, value); }
        }

        public int PrnCopies
        {
            get { return DLL.xfo_getPrnCopies(m_obj); }
            set { DLL.xfo_setPrnCopies(m_obj, value); }
        }
        public bool PrnCollate
        {
            get { return DLL.xfo_getPrnCollate(m_obj) != 0; }
            set { DLL.xfo_setPrnCollate(m_obj, value ? 1 : 0); }
        }
        public bool BatchPrint
        {
            get { return DLL.xfo_getBatchPrint(m_obj) != 0; }
            set { DLL.xfo_setBatchPrint(m_obj, value ? 1 : 0); }
        }

        public bool GdiTextAntialias
        {
            get { return DLL.xfo_getGdiTextAntialias(m_obj) != 0; }
            set { DLL.xfo_setGdiTextAntialias(m_obj, value ? 1 : 0); }
        }
        public bool GdiLineartSmoothing
        {
            get { return DLL.xfo_getGdiLineartSmoothing(m_obj) != 0; }
            set { DLL.xfo_setGdiLineartSmoothing(m_obj, value ? 1 : 0); }
        }
        public bool GdiImageSmoothing
        {
            get { return DLL.xfo_getGdiImageSmoothing(m_obj) != 0; }
            set { DLL.xfo_setGdiImageSmoothing(m_obj, value ? 1 : 0); }
        }

        public string WatermarkText
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getWatermarkTextW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setWatermarkTextW(m_obj, sb);
            }
        }
        public string WatermarkFontFamily
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getWatermarkFontFamilyW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setWatermarkFontFamilyW(m_obj, sb);
            }
        }
        public string WatermarkFontWeight
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getWatermarkFontWeightW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setWatermarkFontWeightW(m_obj, sb);
            }
        }
        public string WatermarkFontStyle
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getWatermarkFontStyleW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setWatermarkFontStyleW(m_obj, sb);
            }
        }
        public string WatermarkOpacity
        {
            get
            {
                StringBuilder sb = makeSB();
                DLL.xfo_getWatermarkOpacityW(m_obj, sb, sb.Capacity);
                return sb.ToString();
            }
            set
            {
                StringBuilder sb = makeSB(value);
                DLL.xfo_setWatermarkOpacityW(m_obj, sb);
            }
        }

        /// <summary>
        /// Runs xslt over pdXml into foStream, with XSLT parameters supplied by the native object.
        /// The native enumerator invokes the callback once per name/value pair, and each pair is
        /// added with an empty namespace URI. A null stylesheet throws DOTNETERR_NOSTYLESHEET,
        /// because this overload cannot look for an embedded one.
        /// </summary>
        void xslTransform(XPathDocument pdXml, XslCompiledTransform xslt, System.IO.Stream foStream)
        {
            if (xslt == null)
            {
                throw XfoException.MakeErrorMessage(XfoException.IntenalErrorCode.DOTNETERR_NOSTYLESHEET);
            }

            XsltArgumentList xslArg = new XsltArgumentList();
            // Callback given to xxfo_unknownDotNetCore02. It converts the name and value from
            // native UTF-16 and ignores both size arguments.
            DLL.XfoEnumXSLTParam xsltParamProc = new DLL.XfoEnumXSLTParam((IntPtr name, int nameSize, IntPtr val, int valSize) =>
            {
                xslArg.AddParam(marshalPtr(name), "", marshalPtr(val));
            });
            // Keeps the delegate reachable while native code may call it; otherwise the GC could
            // collect it during the call. The handle is freed in finally, even when the transform
            // throws.
            GCHandle gchXSLTParamProcHandle = GCHandle.Alloc(xsltParamProc);
            try
            {
                DLL.xxfo_unknownDotNetCore02(m_obj, xsltParamProc);
                // The transform runs only after the enumeration returns, so it sees every
                // parameter that was added.
                xslt.Transform(pdXml, xslArg, foStream);
            }
            finally
            {
                gchXSLTParamProcHandle.Free();
            }
        }
        /// <summary>
        /// Loads the document from a URI. With a stylesheet, it uses a read-only XPathDocument.
        /// Without one, it needs a full XmlDocument, because only the DOM overload can search for
        /// xml-stylesheet instructions.
        /// </summary>
        void xslTransform(string documentURI, XslCompiledTransform xslt, System.IO.Stream foStream)
        {
            if (xslt == null)
            {
                // load entire document into memory
                XmlDocument xmlXML = new XmlDocument();
                xmlXML.Load(documentURI);
                xslTransform(xmlXML, xslt, foStream);
            }
            else
            {

                XPathDocument pdXml = new XPathDocument(documentURI);
                xslTransform(pdXml, xslt, foStream);
            }
        }
        /// <summary>
        /// Scans xmlNode and its following siblings, stopping at the first element, since
        /// xml-stylesheet instructions belong to the prolog. For each such instruction, the raw
        /// instruction data and bAlternate go to xxfo_unknownDotNetCore04, which can report an href
        /// through the callback. The first non-empty href is passed to xxfo_unknownDotNetCore03,
        /// and the string that call reports is returned. The result is "" when nothing matches.
        /// </summary>
        string getNextAssociatedStylesheet(XmlNode xmlNode, bool bAlternate)
        {
            string id = "xml-stylesheet";
            while (xmlNode != null)
            {
                if (xmlNode.NodeType == XmlNodeType.Element) break;

                if (xmlNode.NodeType == XmlNodeType.ProcessingInstruction)
                {
                    if (xmlNode.LocalName.CompareTo(id) == 0)
                    {
                        StringBuilder string1 = new StringBuilder(xmlNode.Value);
                        string href = null;
                        // href stays null if the native call never invokes the callback, so that
                        // instruction is skipped and the scan moves on to the next sibling.
                        DLL.XfoGetCStringCB xfoGetCStringCB1 = new DLL.XfoGetCStringCB((IntPtr val, int valSize) =>
                        {
                            href = marshalPtr(val);
                        });
                        // Held only around the synchronous native call and released right after
                        // it.
                        GCHandle gchxfoGetCStringCB1Handle = GCHandle.Alloc(xfoGetCStringCB1);
                        DLL.xxfo_unknownDotNetCore04(m_obj, string1, bAlternate, xfoGetCStringCB1);
                        gchxfoGetCStringCB1Handle.Free();
                        if (href != null && href.Length != 0)
                        {
                            StringBuilder sb = new StringBuilder(href);
                            // Starts as "", so if the second native call reports nothing the
                            // result is empty, and callers treat that as not found.
                            string ret = "";
                            DLL.XfoGetCStringCB xfoGetCStringCB2 = new DLL.XfoGetCStringCB((IntPtr val, int valSize) =>
                            {
                                ret = marshalPtr(val);
                            });
                            GCHandle gchxfoGetCStringCB2Handle = GCHandle.Alloc(xfoGetCStringCB2);
                            DLL.xxfo_unknownDotNetCore03(m_obj, sb, xfoGetCStringCB2);
                            gchxfoGetCStringCB2Handle.Free();
                            // Normalised to "" so callers can always test Length.
                            return ret == null ? "" : ret;
                        }
                    }
                }
                xmlNode = xmlNode.NextSibling;
            }
            return "";
        }
        /// <summary>
        /// Finds and applies a stylesheet named by xml-stylesheet instructions. The first pass asks
        /// with alternate false; if it finds nothing, the scan restarts at the first child with
        /// alternate true. A second miss ends in DOTNETERR_NOSTYLESHEET. Example: if every node
        /// yields "" on the first pass, alternate becomes true and the scan restarts at FirstChild;
        /// another "" then breaks out of the loop to the throw.
        /// </summary>
        void searchEmbededStylesheet(XmlDocument xmlDom, System.IO.Stream foStream)
        {
            // An empty document has no first child to carry an instruction, so it fails
            // immediately.
            XmlNode xmlNode = xmlDom.FirstChild;
            if (xmlNode == null)
            {
                throw XfoException.MakeErrorMessage(XfoException.IntenalErrorCode.DOTNETERR_NOSTYLESHEET);
            }

            bool alternate = false;

            do
            {
                string sssheet = getNextAssociatedStylesheet(xmlNode, alternate);
                if (sssheet.Length != 0)
                {
                    try
                    {
                        // Any failure to load or apply the found stylesheet lands in the catch,
                        // which tries again instead of reporting the error.
                        XslCompiledTransform xslt = new XslCompiledTransform();
                        xslt.Load(sssheet);
                        xslTransform(xmlDom, xslt, foStream);
                        // Success ends the search, so only the first stylesheet that both loads
                        // and transforms is used.
                        return;
                    }
                    catch
                    {
                        // Discards whatever the failed transform wrote, so the next attempt writes
                        // into an empty stream.
                        foStream.SetLength(0);
                        // The next attempt starts one sibling after the previous starting node and
                        // keeps the same alternate flag. Running out of siblings leads to the
                        // throw.
                        xmlNode = xmlNode.NextSibling;

                        if (xmlNode == null)
                        {
                            break;
                        }
                        // In a do-while loop, continue jumps to the condition, which holds here,
                        // so the scan repeats from the new node.
                        continue;
                    }
                }

                // Reached when the scan found no href. The pass with alternate true is the last
                // one.
                if (alternate == true)
                {
                    break;
                }

                alternate = true;
                xmlNode = xmlDom.FirstChild;
            } while (xmlNode != null);
            throw XfoException.MakeErrorMessage(XfoException.IntenalErrorCode.DOTNETERR_NOSTYLESHEET);
        }
        /// <summary>
        /// Without a stylesheet, this relies on xml-stylesheet instructions inside the DOM. With
        /// one, the DOM is saved to memory and reparsed as an XPathDocument, and that copy is what
        /// gets transformed.
        /// </summary>
        void xslTransform(XmlDocument xmlDom, XslCompiledTransform xslt, System.IO.Stream foStream)
        {
            if (xslt == null)
            {
                searchEmbededStylesheet(xmlDom, foStream);
                return;
            }
            else
            {
                MemoryStream mstream = new MemoryStream();
                xmlDom.Save(mstream);
                mstream.Position = 0;
                XPathDocument pdXml = new XPathDocument(mstream);
                xslTransform(pdXml, xslt, foStream);
                mstream.Close();
            }

        }

        /// <summary>
        /// True only when the root element is root in the XSL-FO namespace; Execute renders such a
        /// document without any transform. A document with no root element makes DocumentElement
        /// null, and this then throws a NullReferenceException.
        /// </summary>
        static bool isFO(XmlDocument doc)
        {
            return (doc.DocumentElement.NamespaceURI == "http://www.w3.org/1999/XSL/Format" &&
                doc.DocumentElement.LocalName == "root");
        }

        /// <summary>
        /// Clears the managed message list as well as the native object's state, so
        /// GetFormattingError returns nothing afterwards.
        /// </summary>
        public void clear()
        {
            m_errors.Clear();
            DLL.xfo_clear(m_obj);
        }

        /// <summary>
        /// The parameter is stored in the native object, not in managed state, and ClearXSLTParam
        /// removes all of them.
        /// </summary>
        public void SetXSLTParam(string name, string value)
        {
            StringBuilder sbName = makeSB(name);
            StringBuilder sbVal = makeSB(value);
            DLL.xfo_setXSLTParamW(m_obj, sbName, sbVal);
        }

        public void ClearXSLTParam()
        {
            DLL.xfo_clearXSLTParam(m_obj);
        }

        /// <summary>
        /// Font aliases are held by the native object. EraseFontAlias removes one by font name, and
        /// ClearFontAlias removes all of them.
        /// </summary>
        public void SetFontAlias(string fontName, string aliasName)
        {
            StringBuilder sbFontName = makeSB(fontName);
            StringBuilder sbAliasName = makeSB(aliasName);
            DLL.xfo_setFontAliasW(m_obj, sbFontName, sbAliasName);
        }
        public void EraseFontAlias(string fontName)
        {
            StringBuilder sbFontName = makeSB(fontName);
            DLL.xfo_eraseFontAliasW(m_obj, sbFontName);
        }
        public void ClearFontAlias()
        {
            DLL.xfo_clearFontAlias(m_obj);
        }

        /// <summary>
        /// Appends to the caller's list rather than replacing it. The entries come only from the
        /// most recent run, since each run clears m_errors first, and null entries are skipped.
        /// </summary>
        public void GetFormattingError(ArrayList ret)
        {
            foreach (XfoException inf in m_errors)
            {
                if (inf != null)
                {
                    ret.Add(new XfoErrorInformation(inf));
                }
            }
            return;
        }

        /// <summary>
        /// Index 0 returns the same value as the OptionFileURI getter.
        /// </summary>
        public string GetOptionFileURI(int index)
        {
            StringBuilder st = makeSB();
            DLL.xfo_getOptionFileURIW(m_obj, st, st.Capacity, index);
            return st.ToString();
        }
        public void AddOptionFileURI(String fileURI)
        {
            StringBuilder sb = makeSB(fileURI);
            DLL.xfo_addOptionFileURIW(m_obj, sb);
        }

        public void AddUserStylesheetURI(String fileURI)
        {
            StringBuilder sb = makeSB(fileURI);
            DLL.xfo_addUserStylesheetURIW(m_obj, sb);
        }

        public void Execute()
        {
            System.IO.FileStream fileStream = null;
            System.IO.MemoryStream workStream = new System.IO.MemoryStream();
            try
            {
                if (XmlDomDocument != null)
                {
                    // With this set, Save writes whitespace nodes as they are rather than
                    // reformatting the output.
                    XmlDomDocument.PreserveWhitespace = true;
                    if (isFO(XmlDomDocument))
                    {
                        XmlDomDocument.Save(workStream);
                        // Rewound so the following steps read from the beginning; Render rewinds
                        // it again itself.
                        workStream.Position = 0;
                    }
                    else
                    {
                        XslCompiledTransform xslt = null;

                        // Stylesheet precedence: XmlDomStylesheet first, then a non-empty
                        // StylesheetURI, and otherwise null, which makes the DOM overload search
                        // for an xml-stylesheet instruction.
                        if (XmlDomStylesheet != null)
                        {
                            xslt = new XslCompiledTransform();
                            System.IO.MemoryStream memStm = new System.IO.MemoryStream();

                            XmlDomStylesheet.PreserveWhitespace = true;
                            XmlDomStylesheet.Save(memStm);
                            memStm.Position = 0;
                            XmlTextReader xr = new XmlTextReader(memStm);
                            xslt.Load(XmlDomStylesheet);
                            xr.Close();
                            memStm.Close();
                        }
                        else
                        {
                            string xslSrc = StylesheetURI;
                            if (xslSrc.Length != 0)
                            {
                                xslt = new XslCompiledTransform();
                                xslt.Load(xslSrc);
                            }
                        }

                        if (XmlDomDocument != null)
                        {
                            // Writes the FO result into workStream; when xslt is null, this is
                            // where the embedded-stylesheet search happens.
                            xslTransform(XmlDomDocument, xslt, workStream);
                        }
                        else
                        {
                            xslTransform(DocumentURI, xslt, workStream);
                        }

                        string foPath = OutputFOPath;
                        // Rewound before the FO copy and again after it, so Render also starts at
                        // the beginning.
                        workStream.Position = 0;

                        if (foPath.Length != 0)
                        {
                            // Only the exact string "@STDOUT" selects standard output; any other
                            // value is a file path, created or truncated by FileMode.Create.
                            System.IO.Stream foStream = (foPath.CompareTo("@STDOUT") == 0) ?
                                Console.OpenStandardOutput() :
                                File.Open(foPath, FileMode.Create, FileAccess.ReadWrite);
                            try
                            {
                                // Copies the whole FO result in one pass; the stream is closed
                                // even if the copy throws.
                                workStream.CopyTo(foStream);
                            }
                            finally
                            {
                                foStream.Close();
                            }
                        }
                    }
                    workStream.Position = 0;

                    string outPath = OutputFilePath;
                    // With no output path, fileStream stays null, and Render's writer callback
                    // drops the output.
                    if (outPath.Length != 0)
                        fileStream = File.Open(outPath, FileMode.Create, FileAccess.ReadWrite);
                    // Uses Render's default device, "@PDF".
                    Render(workStream, fileStream);

                }
                else
                {
                    // Native-only path with the same two-callback scheme as Render. The callback
                    // registered on the object adds every message to m_errors. The one passed to
                    // the call itself keeps only the latest message, which is thrown if the call
                    // returns false.
                    m_errors.Clear();
                    DLL.XfoOnMessageProc xfoOnMessageProcMethod = new DLL.XfoOnMessageProc((int errLevel, int errCode, IntPtr errMessage) =>
                    {
                        string bstr = (errMessage == IntPtr.Zero) ? "" : marshalPtr(errMessage);
                        m_errors.Add(new XfoException(errLevel, errCode, bstr != null ? bstr : ""));
                    });
                    GCHandle gchxfoOnMessageProcMethodHandle = GCHandle.Alloc(xfoOnMessageProcMethod);
                    DLL.xfo_setOnMessageProcW(m_obj, xfoOnMessageProcMethod);

                    XfoException lastError = null;
                    DLL.XfoOnMessageProc onMessageProc = new DLL.XfoOnMessageProc((int errLevel, int errCode, IntPtr errMessage) =>
                    {
                        string bstr = (errMessage == IntPtr.Zero) ? "" : marshalPtr(errMessage);
                        lastError = new XfoException(errLevel, errCode, bstr != null ? bstr : "");
                    });
                    GCHandle gchOnMessageProcHandle = GCHandle.Alloc(onMessageProc);

                    // Both callbacks stay referenced through their GCHandles until this call
                    // returns.
                    bool bret = DLL.xxfo_unknownDotNetCore07(m_obj, onMessageProc);
                    gchxfoOnMessageProcMethodHandle.Free();
                    gchOnMessageProcHandle.Free();
                    // A false result with no reported message does not throw; Execute then returns
                    // normally.
                    if (!bret && lastError != null)
                    {
                        throw lastError;
                    }
                }
            }
            finally
            {
                // Closes the output file even when formatting throws, so it is not left open.
                if (fileStream != null) fileStream.Close();
                if (workStream != null) workStream.Close();
            }
        }

        /// <summary>
        /// Feeds inputStream to the native formatter unchanged and writes the result to
        /// outputStream, with outDevice standing in as PrinterName for the duration of the call.
        /// Every callback is held by a GCHandle that is freed in finally, and messages are
        /// collected as in Execute. A null outputStream is allowed, in which case the output is
        /// discarded.
        /// </summary>
        public void Render(System.IO.Stream inputStream, System.IO.Stream outputStream, string outDevice = "@PDF")
        {
            // The stream must be seekable; setting Position on a non-seekable stream throws.
            // Reading always starts from the beginning.
            inputStream.Position = 0;

            DLL.XfoOnFormatPageProcPrivate xfoOnFormatPageProc = new DLL.XfoOnFormatPageProcPrivate((IntPtr pObj, int pageNo) =>
            {
                // Checks OnFormatPage again at call time and returns 0 if no handler is attached
                // by then.
                return (OnFormatPage == null) ? 0 : OnFormatPage(pageNo);
            });
            GCHandle gchXfoOnFormatPageProc = GCHandle.Alloc(xfoOnFormatPageProc);
            // Registered with native code only when a handler exists at this point, so a handler
            // attached after this check is never called during this run.
            if (OnFormatPage != null)
                DLL.xxfo_unknownDotNetCore05(m_obj, xfoOnFormatPageProc);

            DLL.XfoOnRenderPageProcPrivate xfoOnRenderPageProc = new DLL.XfoOnRenderPageProcPrivate((IntPtr pObj, int pageNo, IntPtr pageEmf, ulong pageEmfSize, Single pageWidth, Single pageHeight) =>
            {
                unsafe
                {
                    // pageEmfSize is converted to long for UnmanagedMemoryStream, and a zero
                    // pointer passes null to the handler instead.
                    return (OnRenderPage == null) ? 0 : OnRenderPage(pageNo, (pageEmf == IntPtr.Zero) ? null : new System.IO.UnmanagedMemoryStream((byte*)pageEmf, (long)pageEmfSize), pageWidth, pageHeight);
                }
            });
            GCHandle gchXfoOnRenderPageProc = GCHandle.Alloc(xfoOnRenderPageProc);
            if (OnRenderPage != null)
                DLL.xxfo_unknownDotNetCore01(m_obj, xfoOnRenderPageProc);

            // Read callback: fills the native buffer from inputStream and returns the count Read
            // produced, which is 0 once the stream is exhausted. The p argument, which receives
            // the GCHandle pointer passed below, is not used.
            DLL.StreamReader xfoStreamRead = new DLL.StreamReader((size, buf, p) =>
            {
                byte[] ba = new byte[size];
                int r = inputStream.Read(ba, 0, size);
                Marshal.Copy(ba, 0, buf, size);
                return r;
            });
            GCHandle gchXfoStreamRead = GCHandle.Alloc(xfoStreamRead);

            // Write callback: copies size bytes out of the native buffer. With a null
            // outputStream, it still reports all size bytes as written, so the native side carries
            // on.
            DLL.StreamWriter xfoStreamWrite = new DLL.StreamWriter((size, buf, p) =>
            {
                if (outputStream == null)
                    return size;
                byte[] ba = new byte[size];
                Marshal.Copy(buf, ba, 0, size);
                outputStream.Write(ba, 0, size);
                return size;
            });
            GCHandle gchXfoStreamWrite = GCHandle.Alloc(xfoStreamWrite);

            // Clears earlier messages before registering the collecting callback, so
            // GetFormattingError reflects only this run.
            m_errors.Clear();
            DLL.XfoOnMessageProc xfoOnMessageProcMethod = new DLL.XfoOnMessageProc((int errLevel, int errCode, IntPtr errMessage) =>
            {
                string bstr = (errMessage == IntPtr.Zero) ? "" : marshalPtr(errMessage);
                m_errors.Add(new XfoException(errLevel, errCode, bstr != null ? bstr : ""));
            });
            GCHandle gchxfoOnMessageProcMethodHandle = GCHandle.Alloc(xfoOnMessageProcMethod);
            DLL.xfo_setOnMessageProcW(m_obj, xfoOnMessageProcMethod);

            // Saved so the finally block can restore the caller's setting after outDevice replaces
            // it.
            String printerName = PrinterName;

            XfoException lastError = null;
            DLL.XfoOnMessageProc onMessageProc = new DLL.XfoOnMessageProc((int errLevel, int errCode, IntPtr errMessage) =>
            {
                string bstr = (errMessage == IntPtr.Zero) ? "" : marshalPtr(errMessage);
                lastError = new XfoException(errLevel, errCode, bstr != null ? bstr : "");
            });
            GCHandle gchOnMessageProcHandle = GCHandle.Alloc(onMessageProc);

            try
            {
                // The output device is passed through PrinterName; Execute relies on the default
                // "@PDF".
                PrinterName = outDevice;

                // The GCHandle pointers are passed as the user arguments of the read and write
                // callbacks. A failure throws the last reported message, while a failure with no
                // message returns normally.
                if (!DLL.xxfo_unknownDotNetCore06(m_obj, xfoStreamRead, GCHandle.ToIntPtr(gchXfoStreamRead), xfoStreamWrite, GCHandle.ToIntPtr(gchXfoStreamWrite), onMessageProc) && lastError != null)
                {
                    throw lastError;
                }
            }
            finally
            {
                // Restored before the handles are freed, even when rendering throws.
                PrinterName = printerName;

                // All six handles are freed together, after the native call has returned or
                // thrown.
                gchXfoOnFormatPageProc.Free();
                gchXfoOnRenderPageProc.Free();
                gchXfoStreamRead.Free();
                gchXfoStreamWrite.Free();
                gchxfoOnMessageProcMethodHandle.Free();
                gchOnMessageProcHandle.Free();
            }

        }
        /// <summary>
        /// Serializes the DOM into memory with its whitespace kept and renders it without any
        /// transform, so the document itself is the formatter input.
        /// </summary>
        public void Render(XmlDocument inputDoc, System.IO.Stream outputStream, string outDevice = "@PDF")
        {
            System.IO.MemoryStream foStream = new System.IO.MemoryStream();

            inputDoc.PreserveWhitespace = true;
            inputDoc.Save(foStream);
            foStream.Position = 0;

            Render(foStream, outputStream, outDevice);
            foStream.Close();
        }

        /// <summary>
        /// Renders XML input together with an XSLT stream. Unless FormatterType is 4, native code
        /// first reads both streams through callbacks and returns a formatter type; any result
        /// other than 4 sends inputStream to the two-stream Render, and xsltStream is not read
        /// again here. Example: with FormatterType 0 and a native result of 4, both streams are
        /// rewound, XslCompiledTransform loads xsltStream, and the transformed result is rendered.
        /// </summary>
        public void Render(System.IO.Stream inputStream, System.IO.Stream xsltStream, System.IO.Stream outputStream, string outDevice = "@PDF")
        {
            inputStream.Position = 0;
            // Both streams must be seekable, because they are rewound here and again after the
            // native inspection.
            xsltStream.Position = 0;

            if (FormatterType != 4)
            {
                DLL.StreamReader inputStreamRead = new DLL.StreamReader((size, buf, p) =>
                {
                    byte[] ba = new byte[size];
                    int r = inputStream.Read(ba, 0, size);
                    Marshal.Copy(ba, 0, buf, size);
                    return r;
                });
                GCHandle gchXfoStreamRead = GCHandle.Alloc(inputStreamRead);

                DLL.StreamReader xsltStreamRead = new DLL.StreamReader((size, buf, p) =>
                {
                    byte[] ba = new byte[size];
                    int r = xsltStream.Read(ba, 0, size);
                    Marshal.Copy(ba, 0, buf, size);
                    return r;
                });
                GCHandle gchXfoStreamXSLRead = GCHandle.Alloc(xsltStreamRead);
                try
                {
                    // Reads both streams through the callbacks, and both are rewound right after,
                    // so whichever path follows reads from the start.
                    int formatterType = DLL.xxfo_unknownDotNetCore13(m_obj, inputStreamRead, GCHandle.ToIntPtr(gchXfoStreamRead), xsltStreamRead, GCHandle.ToIntPtr(gchXfoStreamXSLRead));
                    inputStream.Position = 0;
                    xsltStream.Position = 0;
                    if (formatterType != 4)
                    {
                        // The return still runs the finally block, which frees both handles.
                        Render(inputStream, outputStream, outDevice);
                        return;
                    }
                }
                finally
                {
                    gchXfoStreamRead.Free();
                    gchXfoStreamXSLRead.Free();
                }
            }
            {
                // initial transform
                XslCompiledTransform xslt = new XslCompiledTransform();
                // Managed path, reached when FormatterType is 4 or the native call returned 4. The
                // stylesheet is loaded from xsltStream.
                XmlTextReader stylesheetReader = new XmlTextReader(xsltStream);
                xslt.Load(stylesheetReader);
                stylesheetReader.Close();

                System.IO.MemoryStream workStream = new MemoryStream();
                try
                {
                    // Parses the input into a read-only XPathDocument; xslTransform then adds the
                    // parameters enumerated from the native object.
                    XPathDocument pdXml = new XPathDocument(inputStream); 
                    xslTransform(pdXml, xslt, workStream);

                    workStream.Position = 0;
                    // Rewound so Render's reader starts at the beginning of the transformed
                    // result.
                    Render(workStream, outputStream, outDevice);
                }
                finally
                {
                    if (workStream != null)
                        workStream.Close();
                }
            }

        }

    }
}
