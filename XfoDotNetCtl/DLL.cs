/*
 * Declares the managed side of a native binding to the XfoInterface74 library: delegate types that
 * native code calls back through, and static extern entry points that managed code calls.
 * xfo_createXfoObject returns an opaque IntPtr, and every other entry point takes an IntPtr as its
 * first argument, including xfo_releaseXfoObject. Text settings cross the boundary as UTF-16
 * StringBuilder buffers. Numeric and switch-like settings cross as raw Int32. Callbacks cross as
 * delegates marshaled to function pointers. The class holds no fields, so nothing here tracks the
 * object pointer or keeps callback delegates reachable; callers must do both for as long as the
 * native object may use them.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;

namespace XfoDotNetCtl
{
    /// <summary>
    /// Has no access modifier, so it is internal and its public members are reachable only inside
    /// this assembly. It has only nested delegate types and static externs, so it is never
    /// instantiated. Inside this class the names StreamReader and StreamWriter resolve to the
    /// nested delegates below, not to the System.IO types, because nested types are found before
    /// namespaces imported by using. Code here that needs the System.IO classes must write
    /// System.IO.StreamReader in full.
    /// </summary>
    class DLL
    {
        /// <summary>
        /// Callback shape for messages. The runtime converts a delegate of this type to a native
        /// function pointer that uses cdecl, which matters on 32-bit x86; on 64-bit platforms there
        /// is a single convention and the attribute has no effect. errMessage arrives as a raw
        /// IntPtr with no string conversion, so the handler reads the text itself. This declaration
        /// does not say how long that pointer stays valid, so a handler that copies the text before
        /// returning does not depend on it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void XfoOnMessageProc(int errLevel, int errCode, IntPtr errMessage);

        /// <summary>
        /// Callback that receives a pointer and an int size. The declaration fixes neither the unit
        /// of valSize (bytes or characters) nor any terminator, so a handler must read exactly what
        /// the native side sends. It is the callback type taken by xxfo_unknownDotNetCore03 and
        /// xxfo_unknownDotNetCore04, each alongside a StringBuilder, so string data has two
        /// possible routes in those calls.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void XfoGetCStringCB(IntPtr val, int valSize);

        /// <summary>
        /// Page callback with a 64-bit unsigned size. ulong always marshals as 8 bytes, even in a
        /// 32-bit process, so the native prototype must use a 64-bit type there or every later
        /// argument shifts. For example, a size of 5000 arrives intact, but Marshal.Copy takes an
        /// int length, so a size above int.MaxValue (2147483647) would have to be copied in chunks.
        /// The int return value goes back to native code, and nothing here fixes its meaning.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int XfoOnRenderPageProcPrivate(System.IntPtr pObj, int pageNo, System.IntPtr buf, ulong pageEmfSize, float pageWidth, float pageHeight);

        /// <summary>
        /// Cdecl callback with only the object pointer and page number, returning int to native
        /// code. It is the type taken by xxfo_unknownDotNetCore05. As with every delegate type
        /// here, the instance handed to native code must stay referenced from managed code while
        /// native code may still call it. The GC does not see the native copy of the pointer, and a
        /// collected delegate leaves native code calling into freed code.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int XfoOnFormatPageProcPrivate(System.IntPtr pObj, int pageNo);

        /// <summary>
        /// Receives two independent pointer and size pairs, name then value. Neither is converted
        /// to a string by the marshaler. As with XfoGetCStringCB, the declaration does not fix
        /// whether the sizes count bytes or characters. It is the callback type passed to
        /// xxfo_unknownDotNetCore02.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void XfoEnumXSLTParam(System.IntPtr name, int nameSize, IntPtr val, int valSize);


        /// <summary>
        /// Cdecl stream callback. Parameter order is size, buffer, then opaque pointer, which
        /// differs from the pointer-then-size order of the callbacks above. A handler written with
        /// the order swapped would still compile against a different delegate, but it would not
        /// match this one. thisP is passed back unchanged by the marshaler. It does not resolve to
        /// a managed object unless the caller turns it into one, for example through a GCHandle.
        /// The extra indentation on the next line has no effect.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
            public delegate int StreamReader(int size, IntPtr buf, IntPtr thisP);

        /// <summary>
        /// Same signature as StreamReader but a separate delegate type. C# delegate types are not
        /// interchangeable even when signatures match, so a StreamReader instance cannot be passed
        /// where StreamWriter is expected without wrapping its method in a new delegate. It appears
        /// only as the writer argument of xxfo_unknownDotNetCore06.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate int StreamWriter(int size, IntPtr buf, IntPtr thisP);


        /// <summary>
        /// Every import here names its native symbol through EntryPoint. Renaming the C# method
        /// does not change binding, but a typo in the EntryPoint string throws
        /// EntryPointNotFoundException on the first call, not at load. MarshalAs FunctionPtr turns
        /// the delegate into a native function pointer. A null delegate goes across as a null
        /// pointer. The imports use stdcall, while the callbacks use cdecl; both only differ on
        /// 32-bit x86.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xxfo_unknownDotNetCore01", CallingConvention = CallingConvention.StdCall)]
        public static extern void xxfo_unknownDotNetCore01(IntPtr xfoObj, [MarshalAs(UnmanagedType.FunctionPtr)] DLL.XfoOnRenderPageProcPrivate proc);
        /// <summary>
        /// Takes the format-page callback type. Whatever delegate instance is passed must be stored
        /// by the caller, for example in a field on the wrapper object, so that it outlives this
        /// call for as long as native code may invoke it. A lambda created inline at the call site
        /// and not stored anywhere becomes collectable as soon as this call returns.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xxfo_unknownDotNetCore05", CallingConvention = CallingConvention.StdCall)]
        public static extern void xxfo_unknownDotNetCore05(IntPtr xfoObj, [MarshalAs(UnmanagedType.FunctionPtr)] DLL.XfoOnFormatPageProcPrivate proc);
        /// <summary>
        /// Takes the object pointer and an XfoEnumXSLTParam callback and returns nothing. Any name
        /// and value data therefore reach managed code only through the callback's pointer and size
        /// arguments, never through a return value.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xxfo_unknownDotNetCore02", CallingConvention = CallingConvention.StdCall)]
        public static extern void xxfo_unknownDotNetCore02(IntPtr xfoObj, [MarshalAs(UnmanagedType.FunctionPtr)] DLL.XfoEnumXSLTParam proc);
        /// <summary>
        /// CharSet.Unicode makes the StringBuilder marshal as a UTF-16 buffer sized from its
        /// Capacity, with the native contents copied back into the builder after the call. A
        /// builder with too small a Capacity therefore limits what can come back through val. The
        /// same call also takes an XfoGetCStringCB, so results may arrive through the builder, the
        /// callback, or both, and the caller has to handle whichever the native side uses.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xxfo_unknownDotNetCore03", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xxfo_unknownDotNetCore03(IntPtr xfoObj, StringBuilder val, [MarshalAs(UnmanagedType.FunctionPtr)] DLL.XfoGetCStringCB proc);
        /// <summary>
        /// Same shape as xxfo_unknownDotNetCore03 plus the bool named alternarive. Without a
        /// MarshalAs attribute, a C# bool parameter marshals as a 4-byte Win32 BOOL, with true sent
        /// as 1 and false as 0. The native prototype must take a 4-byte integer in that position
        /// for the following callback argument to line up.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xxfo_unknownDotNetCore04", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xxfo_unknownDotNetCore04(IntPtr xfoObj, StringBuilder val, bool alternarive, [MarshalAs(UnmanagedType.FunctionPtr)] DLL.XfoGetCStringCB proc);
        /// <summary>
        /// Takes two stream callbacks, each followed by an IntPtr (rP, wP), plus a message
        /// callback. All three delegates must stay referenced until the call returns, and longer if
        /// native code keeps them. The bool return comes back from a 4-byte Win32 BOOL, so any
        /// nonzero native value reads as true and only 0 reads as false.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xxfo_unknownDotNetCore06", CallingConvention = CallingConvention.StdCall)]
        public static extern bool xxfo_unknownDotNetCore06(IntPtr xfoObj, [MarshalAs(UnmanagedType.FunctionPtr)] DLL.StreamReader reader, IntPtr rP, [MarshalAs(UnmanagedType.FunctionPtr)] DLL.StreamWriter writer, IntPtr wP, [MarshalAs(UnmanagedType.FunctionPtr)] DLL.XfoOnMessageProc err);
        /// <summary>
        /// Takes only the object pointer and a message callback, and returns a 4-byte BOOL mapped
        /// to bool, with nonzero meaning true. The handler type is the same XfoOnMessageProc used
        /// by xxfo_unknownDotNetCore06 and xfo_setOnMessageProcW, so one handler method can serve
        /// all three.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xxfo_unknownDotNetCore07", CallingConvention = CallingConvention.StdCall)]
        public static extern bool xxfo_unknownDotNetCore07(IntPtr xfoObj, [MarshalAs(UnmanagedType.FunctionPtr)] DLL.XfoOnMessageProc err);
        /// <summary>
        /// Takes two StreamReader callbacks, each paired with its own IntPtr (docP, styleP). It
        /// returns a raw Int32, not a bool, so callers must interpret the number themselves. Two
        /// readers can share one handler method, and the paired IntPtr values then tell them apart.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xxfo_unknownDotNetCore13", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xxfo_unknownDotNetCore13(IntPtr xfoObj, [MarshalAs(UnmanagedType.FunctionPtr)] DLL.StreamReader doc, IntPtr docP, [MarshalAs(UnmanagedType.FunctionPtr)] DLL.StreamReader style, IntPtr styleP);

        /// <summary>
        /// Takes the XfoOnMessageProc callback type. The delegate passed must stay referenced from
        /// managed code while native code can call it. Passing a null delegate sends a null
        /// function pointer.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_setOnMessageProcW", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setOnMessageProcW(IntPtr xfoObj, [MarshalAs(UnmanagedType.FunctionPtr)] DLL.XfoOnMessageProc proc);




        /// <summary>
        /// Takes no arguments and returns an opaque IntPtr that managed code cannot inspect. That
        /// value is the xfoObj argument of every import below and the p argument of
        /// xfo_releaseXfoObject. Nothing here checks the result for IntPtr.Zero before it is used.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_createXfoObject", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr xfo_createXfoObject();

        /// <summary>
        /// Getter pattern used by every get...W import below. The caller supplies a StringBuilder
        /// and an Int32 size. The marshaler allocates the native buffer from the builder's
        /// Capacity, not from size. For example, new StringBuilder(256) with size 256 keeps both
        /// figures equal. Passing size 512 with that builder would tell native code it has more
        /// room than the marshaler allocated. The IntPtr return value is a raw pointer, not
        /// converted to a string or freed by the marshaler.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getVersionW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getVersionW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        /// <summary>
        /// Setter pattern used by every set...W import below. The value travels in a StringBuilder
        /// marshaled as UTF-16. A StringBuilder parameter is marshaled in and out, so native code
        /// receives a writable copy and any change it makes is copied back into the builder. A null
        /// builder is sent as a null pointer.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_setDocumentURIW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setDocumentURIW(IntPtr xfoObj, StringBuilder pVal);

        /// <summary>
        /// Follows the getter buffer rule at xfo_getVersionW. The builder's Capacity limits how
        /// much text can be copied back.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getDocumentURIW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getDocumentURIW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setStylesheetURIW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setStylesheetURIW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getStylesheetURIW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getStylesheetURIW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setStylesheetTitleW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setStylesheetTitleW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getStylesheetTitleW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getStylesheetTitleW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setOutputFilePathW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setOutputFilePathW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getOutputFilePathW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getOutputFilePathW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        /// <summary>
        /// Int32 getter and setter pairs like this one pass numbers straight through with no enum,
        /// range check or validation on the managed side. Any Int32 reaches the native setter
        /// unchanged, and any Int32 can come back from the getter.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getFormatterType", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getFormatterType(IntPtr xfoObj);

        /// <summary>
        /// Parameter names such as val here and xfoOb or valj in later setters have no effect on
        /// marshaling, which is purely positional. The names only matter to callers who use C#
        /// named arguments.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_setFormatterType", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setFormatterType(IntPtr xfoObj, Int32 val);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setHtmlDefaultCharsetW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setHtmlDefaultCharsetW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getHtmlDefaultCharsetW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getHtmlDefaultCharsetW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        /// <summary>
        /// Setter with a matching indexed getter and an add form below. The three imports act on
        /// the same option-file setting of the native object.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_setOptionFileURIW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setOptionFileURIW(IntPtr xfoObj, StringBuilder pVal);

        /// <summary>
        /// Takes an extra Int32 n after the buffer size, paired with xfo_getOptionFileCount.
        /// Nothing in this class fixes whether n counts from 0 or 1, or checks it against the
        /// count, so the caller must keep n within what the native side accepts. The buffer rule at
        /// xfo_getVersionW applies to pVal and size.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getOptionFileURIW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getOptionFileURIW(IntPtr xfoObj, StringBuilder pVal, Int32 size, Int32 n);

        /// <summary>
        /// Add form next to xfo_setOptionFileURIW. It takes a single StringBuilder, so adding
        /// several files takes one call each.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_addOptionFileURIW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_addOptionFileURIW(IntPtr xfoObj, StringBuilder pVal);

        /// <summary>
        /// Read-only count that bounds the n argument of xfo_getOptionFileURIW. It is a plain Int32
        /// with no setter.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getOptionFileCount", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getOptionFileCount(IntPtr xfoObj);

        /// <summary>
        /// Add-only in this class: no get or set import for user stylesheets is declared, so
        /// managed code cannot read back what was added.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_addUserStylesheetURIW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_addUserStylesheetURIW(IntPtr xfoObj, StringBuilder pVal);

        /// <summary>
        /// Printer name setter and getter with the usual StringBuilder rules. The printer setting
        /// URI pair follows the same shape.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_setPrinterNameW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setPrinterNameW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPrinterNameW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getPrinterNameW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPrinterSettingURIW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setPrinterSettingURIW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPrinterSettingURIW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getPrinterSettingURIW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        /// <summary>
        /// FO output path pair. As with every setter here, the StringBuilder may be modified in
        /// place by native code, because StringBuilder parameters marshal in both directions.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_setOutputFOPathW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setOutputFOPathW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getOutputFOPathW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getOutputFOPathW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setHyphenDicPathW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setHyphenDicPathW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getHyphenDicPathW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getHyphenDicPathW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        /// <summary>
        /// External XSLT setting pair, stored as text. It sits beside the XSLT parameter format
        /// pair below and the name and value setter near the end of the class.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_setExternalXSLTW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setExternalXSLTW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getExternalXSLTW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getExternalXSLTW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setXSLTParamFormatW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setXSLTParamFormatW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getXSLTParamFormatW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getXSLTParamFormatW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        /// <summary>
        /// Base URI pair, using the same buffer rules as xfo_getVersionW for the getter.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_setBaseURIW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setBaseURIW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getBaseURIW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getBaseURIW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        /// <summary>
        /// Read-only Int32 with no setter. Its value is whatever native code reports at the moment
        /// of the call.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getFormattedPages", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getFormattedPages(IntPtr xfoObj);

        /// <summary>
        /// First of many get and set Int32 pairs whose setters name their arguments xfoOb and valj.
        /// The getter and setter share no managed state, so a value set here is visible through the
        /// getter only if native code stores it.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getTwoPassFormatting", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getTwoPassFormatting(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setTwoPassFormatting", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setTwoPassFormatting(IntPtr xfoOb, Int32 valj);

        /// <summary>
        /// Multi-volume switch plus the start and end volume numbers below. Nothing on the managed
        /// side orders them or checks that the start is not greater than the end.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getMultiVolume", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getMultiVolume(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setMultiVolume", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setMultiVolume(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getStartVolume", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getStartVolume(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setStartVolume", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setStartVolume(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getEndVolume", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getEndVolume(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setEndVolume", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setEndVolume(IntPtr xfoOb, Int32 valj);

        /// <summary>
        /// Two read-only counts, total volumes and output volumes. Neither has a setter.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getTotalVolumeCount", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getTotalVolumeCount(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getOutputVolumeCount", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getOutputVolumeCount(IntPtr xfoObj);

        /// <summary>
        /// Start and end page pair. As with the volumes, the managed side passes any Int32,
        /// including 0 or negative values, straight to native code.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getStartPage", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getStartPage(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setStartPage", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setStartPage(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getEndPage", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getEndPage(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setEndPage", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setEndPage(IntPtr xfoOb, Int32 valj);

        /// <summary>
        /// Exit level is settable. The error level, code and message below are read-only.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getExitLevel", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getExitLevel(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setExitLevel", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setExitLevel(IntPtr xfoOb, Int32 valj);

        /// <summary>
        /// Read-only error level, returned as a plain Int32 with no mapping to any enum here.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getErrorLevel", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getErrorLevel(IntPtr xfoObj);

        /// <summary>
        /// Read-only error code. It and the error level are separate calls, so reading both gives
        /// two independent snapshots of native state.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getErrorCode", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getErrorCode(IntPtr xfoObj);

        /// <summary>
        /// Error message getter following the buffer rule at xfo_getVersionW. A builder smaller
        /// than the message limits what can be copied back.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getErrorMessageW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getErrorMessageW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        /// <summary>
        /// Error stream type as a plain Int32 get and set pair.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getErrorStreamType", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getErrorStreamType(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setErrorStreamType", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setErrorStreamType(IntPtr xfoOb, Int32 valj);

        /// <summary>
        /// PDF version exchanged as an Int32. Any mapping between numbers and versions lives
        /// outside this class.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfVersion", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfVersion(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfVersion", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfVersion(IntPtr xfoOb, Int32 valj);

        /// <summary>
        /// Encryption level as an Int32, alongside the set-only password imports below.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfEncryptLevel", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfEncryptLevel(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfEncryptLevel", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfEncryptLevel(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfTag", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfTag(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfTag", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfTag(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfReversePage", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfReversePage(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfReversePage", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfReversePage(IntPtr xfoOb, Int32 valj);

        /// <summary>
        /// Set-only in this class, like the owner password below. The value travels as a UTF-16
        /// StringBuilder, and native code receives a writable copy that is copied back after the
        /// call.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfUserPasswordW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setPdfUserPasswordW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfOwnerPasswordW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setPdfOwnerPasswordW(IntPtr xfoObj, StringBuilder pVal);

        /// <summary>
        /// First of a run of PDF permission settings, each an Int32 getter and setter pair with the
        /// same shape. Values are passed unchanged and unchecked.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfNoPrinting", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfNoPrinting(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfNoPrinting", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfNoPrinting(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfNoChanging", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfNoChanging(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfNoChanging", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfNoChanging(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfNoContentCopying", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfNoContentCopying(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfNoContentCopying", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfNoContentCopying(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfNoAddingOrChangingComments", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfNoAddingOrChangingComments(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfNoAddingOrChangingComments", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfNoAddingOrChangingComments(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfNoFillForm", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfNoFillForm(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfNoFillForm", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfNoFillForm(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfNoAccessibility", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfNoAccessibility(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfNoAccessibility", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfNoAccessibility(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfNoAssembleDoc", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfNoAssembleDoc(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfNoAssembleDoc", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfNoAssembleDoc(IntPtr xfoOb, Int32 valj);

        /// <summary>
        /// All-fonts embedding setting as an Int32 pair, beside a text list of fonts and a subset
        /// percentage.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfEmbedAllFontsEx", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfEmbedAllFontsEx(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfEmbedAllFontsEx", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfEmbedAllFontsEx(IntPtr xfoOb, Int32 valj);

        /// <summary>
        /// Font list exchanged as text through a StringBuilder.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfEmbedFontsW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setPdfEmbedFontsW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfEmbedFontsW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getPdfEmbedFontsW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        /// <summary>
        /// Percentage exchanged as a raw Int32. The managed side does not clamp it to 0 to 100.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfEmbedSubsetFontPercentage", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfEmbedSubsetFontPercentage(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfEmbedSubsetFontPercentage", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfEmbedSubsetFontPercentage(IntPtr xfoOb, Int32 valj);

        /// <summary>
        /// Two switches for font embedding faults and missing glyphs, each a plain Int32 pair.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfErrorOnEmbedFault", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfErrorOnEmbedFault(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfErrorOnEmbedFault", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfErrorOnEmbedFault(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfErrorOnMissingGlyph", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfErrorOnMissingGlyph(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfErrorOnMissingGlyph", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfErrorOnMissingGlyph(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfPrintingAllowed", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfPrintingAllowed(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfPrintingAllowed", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfPrintingAllowed(IntPtr xfoOb, Int32 valj);

        /// <summary>
        /// Color image settings: compression, JPEG quality, downsampling, target and DPI, each an
        /// Int32 pair. The grayscale and monochrome groups below repeat the same five imports, so a
        /// change to one group's marshaling usually belongs in all three.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfImageCompression", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfImageCompression(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfImageCompression", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfImageCompression(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfJPEGQuality", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfJPEGQuality(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfJPEGQuality", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfJPEGQuality(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfPutImageColorProfile", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfPutImageColorProfile(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfPutImageColorProfile", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfPutImageColorProfile(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfImageDownSampling", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfImageDownSampling(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfImageDownSampling", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfImageDownSampling(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfImageDownSamplingTarget", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfImageDownSamplingTarget(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfImageDownSamplingTarget", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfImageDownSamplingTarget(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfImageDownSamplingDPI", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfImageDownSamplingDPI(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfImageDownSamplingDPI", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfImageDownSamplingDPI(IntPtr xfoOb, Int32 valj);

        /// <summary>
        /// Grayscale group, with the same five Int32 pairs as the color group above it.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfGrayscaleImageCompression", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfGrayscaleImageCompression(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfGrayscaleImageCompression", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfGrayscaleImageCompression(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfGrayscaleJPEGQuality", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfGrayscaleJPEGQuality(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfGrayscaleJPEGQuality", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfGrayscaleJPEGQuality(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfGrayscaleImageDownSampling", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfGrayscaleImageDownSampling(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfGrayscaleImageDownSampling", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfGrayscaleImageDownSampling(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfGrayscaleImageDownSamplingTarget", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfGrayscaleImageDownSamplingTarget(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfGrayscaleImageDownSamplingTarget", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfGrayscaleImageDownSamplingTarget(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfGrayscaleImageDownSamplingDPI", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfGrayscaleImageDownSamplingDPI(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfGrayscaleImageDownSamplingDPI", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfGrayscaleImageDownSamplingDPI(IntPtr xfoOb, Int32 valj);

        /// <summary>
        /// Monochrome group, with the same five Int32 pairs again.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfMonochromeImageCompression", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfMonochromeImageCompression(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfMonochromeImageCompression", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfMonochromeImageCompression(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfMonochromeJPEGQuality", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfMonochromeJPEGQuality(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfMonochromeJPEGQuality", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfMonochromeJPEGQuality(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfMonochromeImageDownSampling", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfMonochromeImageDownSampling(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfMonochromeImageDownSampling", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfMonochromeImageDownSampling(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfMonochromeImageDownSamplingTarget", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfMonochromeImageDownSamplingTarget(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfMonochromeImageDownSamplingTarget", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfMonochromeImageDownSamplingTarget(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfMonochromeImageDownSamplingDPI", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfMonochromeImageDownSamplingDPI(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfMonochromeImageDownSamplingDPI", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfMonochromeImageDownSamplingDPI(IntPtr xfoOb, Int32 valj);

        /// <summary>
        /// Linearize and content stream compression switches as Int32 pairs.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfLinearize", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfLinearize(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfLinearize", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfLinearize(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfCompressContentStream", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfCompressContentStream(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfCompressContentStream", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfCompressContentStream(IntPtr xfoOb, Int32 valj);

        /// <summary>
        /// Switches for relative URIs, RGB conversion, image color space, rasterize resolution and
        /// 3D annotations follow as Int32 pairs with no managed-side checking.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfUseLaunchForRelativeURI", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfUseLaunchForRelativeURI(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfUseLaunchForRelativeURI", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfUseLaunchForRelativeURI(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfRGBConversion", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfRGBConversion(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfRGBConversion", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfRGBConversion(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfConvertImageColorSpace", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfConvertImageColorSpace(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfConvertImageColorSpace", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfConvertImageColorSpace(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfRasterizeResolution", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfRasterizeResolution(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfRasterizeResolution", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfRasterizeResolution(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfImport3DAnnotation", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfImport3DAnnotation(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfImport3DAnnotation", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfImport3DAnnotation(IntPtr xfoOb, Int32 valj);

        /// <summary>
        /// Output scale is set-only in this class, while output height and width below have both
        /// setters and getters. All three travel as text, not as numbers.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfOutputScaleW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setPdfOutputScaleW(IntPtr xfoObj, StringBuilder pVal);

        /// <summary>
        /// Height and width are exchanged as strings through StringBuilder, so any units or
        /// formatting are whatever the text carries.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfOutputHeightW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setPdfOutputHeightW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfOutputHeightW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getPdfOutputHeightW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfOutputWidthW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setPdfOutputWidthW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfOutputWidthW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getPdfOutputWidthW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        /// <summary>
        /// PDF/X fault switch as an Int32 pair.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getPdfErrorOnPDFXFault", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPdfErrorOnPDFXFault(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPdfErrorOnPDFXFault", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPdfErrorOnPDFXFault(IntPtr xfoOb, Int32 valj);

        /// <summary>
        /// Start of the SVG settings: version, image handling, copy path, gzip, single file,
        /// renaming and prefix. Numbers travel as Int32 pairs and paths and prefixes as
        /// StringBuilder text.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getSvgVersion", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getSvgVersion(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setSvgVersion", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setSvgVersion(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getSvgImageProcessingType", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getSvgImageProcessingType(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setSvgImageProcessingType", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setSvgImageProcessingType(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setSvgImageCopyPathW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setSvgImageCopyPathW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getSvgImageCopyPathW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getSvgImageCopyPathW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getSvgGzipCompression", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getSvgGzipCompression(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setSvgGzipCompression", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setSvgGzipCompression(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getSvgSingleFile", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getSvgSingleFile(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setSvgSingleFile", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setSvgSingleFile(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getSvgImageRename", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getSvgImageRename(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setSvgImageRename", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setSvgImageRename(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setSvgImagePrefixW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setSvgImagePrefixW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getSvgImagePrefixW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getSvgImagePrefixW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        /// <summary>
        /// Single page number as a plain Int32 pair with no range check.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getSvgSinglePageNumber", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getSvgSinglePageNumber(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setSvgSinglePageNumber", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setSvgSinglePageNumber(IntPtr xfoOb, Int32 valj);

        /// <summary>
        /// Format exchanged as text, unlike the numeric SVG settings around it.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_setSvgFormatW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setSvgFormatW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getSvgFormatW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getSvgFormatW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getSvgImageConversion", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getSvgImageConversion(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setSvgImageConversion", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setSvgImageConversion(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getSvgJPEGQuality", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getSvgJPEGQuality(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setSvgJPEGQuality", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setSvgJPEGQuality(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getSvgRasterizeResolution", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getSvgRasterizeResolution(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setSvgRasterizeResolution", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setSvgRasterizeResolution(IntPtr xfoOb, Int32 valj);

        /// <summary>
        /// Maximum height for single-file output is text, while the maximum page count below is an
        /// Int32.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_setSvgSingleFileMaxHeightW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setSvgSingleFileMaxHeightW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getSvgSingleFileMaxHeightW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getSvgSingleFileMaxHeightW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getSvgSingleFileMaxPages", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getSvgSingleFileMaxPages(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setSvgSingleFileMaxPages", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setSvgSingleFileMaxPages(IntPtr xfoOb, Int32 valj);

        /// <summary>
        /// Downsampling DPI and method as Int32 pairs.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getSvgImageDownsamplingDPI", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getSvgImageDownsamplingDPI(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setSvgImageDownsamplingDPI", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setSvgImageDownsamplingDPI(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getSvgImageDownsamplingMethod", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getSvgImageDownsamplingMethod(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setSvgImageDownsamplingMethod", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setSvgImageDownsamplingMethod(IntPtr xfoOb, Int32 valj);

        /// <summary>
        /// Print settings: copies, collate and batch print as Int32 pairs. A copies value of 0 or
        /// below is passed through unchanged.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getPrnCopies", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPrnCopies(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPrnCopies", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPrnCopies(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getPrnCollate", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getPrnCollate(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setPrnCollate", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setPrnCollate(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getBatchPrint", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getBatchPrint(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setBatchPrint", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setBatchPrint(IntPtr xfoOb, Int32 valj);

        /// <summary>
        /// Three GDI rendering switches for text antialiasing, line-art smoothing and image
        /// smoothing, each an Int32 pair.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_getGdiTextAntialias", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getGdiTextAntialias(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setGdiTextAntialias", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setGdiTextAntialias(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getGdiLineartSmoothing", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getGdiLineartSmoothing(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setGdiLineartSmoothing", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setGdiLineartSmoothing(IntPtr xfoOb, Int32 valj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getGdiImageSmoothing", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 xfo_getGdiImageSmoothing(IntPtr xfoObj);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setGdiImageSmoothing", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_setGdiImageSmoothing(IntPtr xfoOb, Int32 valj);

        /// <summary>
        /// Watermark settings are all text, including weight and opacity, so numbers such as an
        /// opacity must be formatted into the StringBuilder by the caller.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_setWatermarkTextW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setWatermarkTextW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getWatermarkTextW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getWatermarkTextW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setWatermarkFontFamilyW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setWatermarkFontFamilyW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getWatermarkFontFamilyW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getWatermarkFontFamilyW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setWatermarkFontWeightW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setWatermarkFontWeightW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getWatermarkFontWeightW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getWatermarkFontWeightW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setWatermarkFontStyleW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setWatermarkFontStyleW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getWatermarkFontStyleW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getWatermarkFontStyleW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        [DllImport("XfoInterface74", EntryPoint = "xfo_setWatermarkOpacityW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setWatermarkOpacityW(IntPtr xfoObj, StringBuilder pVal);

        [DllImport("XfoInterface74", EntryPoint = "xfo_getWatermarkOpacityW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern IntPtr xfo_getWatermarkOpacityW(IntPtr xfoObj, StringBuilder pVal, Int32 size);

        /// <summary>
        /// Takes only the object pointer. It leaves the pointer itself usable as far as the managed
        /// side is concerned; only xfo_releaseXfoObject takes the pointer in its release role.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_clear", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_clear(IntPtr xfoObj);

        /// <summary>
        /// Sets one XSLT parameter from two StringBuilders. Marshaling is positional, so swapping
        /// the name and value builders sends them to the wrong native parameters with no error.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_setXSLTParamW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setXSLTParamW(IntPtr xfoObj, StringBuilder pName, StringBuilder pVal);

        /// <summary>
        /// Clear call for XSLT parameters. It takes only the object pointer, so it cannot target a
        /// single name.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_clearXSLTParam", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_clearXSLTParam(IntPtr xfoObj);

        /// <summary>
        /// Takes a font and its alias as two positional StringBuilders. The erase and clear imports
        /// below remove one font entry by name or all entries.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_setFontAliasW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_setFontAliasW(IntPtr xfoObj, StringBuilder pFont, StringBuilder pAlias);

        [DllImport("XfoInterface74", EntryPoint = "xfo_eraseFontAliasW", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void xfo_eraseFontAliasW(IntPtr xfoObj, StringBuilder pFont);

        [DllImport("XfoInterface74", EntryPoint = "xfo_clearFontAlias", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_clearFontAlias(IntPtr xfoObj);

        /// <summary>
        /// Takes the object pointer as p. IntPtr is a value type, so any other copies of the same
        /// pointer held elsewhere still contain the old address after this call; nothing here
        /// resets them, and callers must stop using them.
        /// </summary>
        [DllImport("XfoInterface74", EntryPoint = "xfo_releaseXfoObject", CallingConvention = CallingConvention.StdCall)]
        public static extern void xfo_releaseXfoObject(IntPtr p);

    }
}
