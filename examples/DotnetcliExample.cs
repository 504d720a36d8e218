using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using dotnetcli;
using mcos;

namespace Examples
{
    // The .NET interface that the example's host class implements.
    public interface ICalculator
    {
        double Add(double a, double b);
        double Scale { get; set; }
        void Twice(ref int n);
    }

    // dotnetcli: the example plays the host (the numeric engine) on the stand-in host runtime and calls
    // Module1's entry points as the host would.
    static unsafe class DotnetcliExample
    {
        static double scale = 1;

        public static int Run(string[] args)
        {
            char* error = stackalloc char[256];

            Console.WriteLine("data transport");
            Module1.SetStaticTransportData(Doubles(1, 2, 3), error, 256);
            Console.WriteLine("  static: " + Show((mxArray_tag*)Module1.GetTransportDataHandle(error, 256)));
            AppDomain.CurrentDomain.SetData("transport", new DataTransport());
            IntPtr name = Marshal.StringToHGlobalAnsi("transport"), missing = Marshal.StringToHGlobalAnsi("nothing");
            Module1.SetTransportData(Doubles(4, 5), (void*)name, error, 256);
            Console.WriteLine("  named: " + Show((mxArray_tag*)Module1.GetDataTransportHandle((void*)name, error, 256)));
            long handle = Module1.GetDataTransportHandle((void*)missing, error, 256);
            Console.WriteLine("  unknown name: " + handle + ", \"" + new string(error) + "\"");
            Marshal.FreeHGlobal(name);
            Marshal.FreeHGlobal(missing);
            ulong* matrixDims = stackalloc ulong[] { 2, 3 };
            mxArray_tag* matrix = Module1.mxCreateNumericArray(2, matrixDims, mxClassID.mxINT16_CLASS);
            for (short i = 0; i < 6; i++) ((short*)Module1.mxGetData(matrix))[i] = (short)(i + 1);
            Module1.SetStaticTransportData(matrix, error, 256);
            Console.WriteLine("  matrix: " + DataTransport.Data.GetType().Name + " " + Text(DataTransport.Data) + " -> " + Show((mxArray_tag*)Module1.GetTransportDataHandle(error, 256)));
            DataTransport.Data = new[] { new[] { 4, 5, 6 }, new int[0], new[] { 7 } };
            mxArray_tag* cells = (mxArray_tag*)Module1.GetTransportDataHandle(error, 256);
            Module1.SetStaticTransportData(cells, error, 256);
            Console.WriteLine("  jagged: " + Show(cells) + " -> " + DataTransport.Data.GetType().Name + " " + Text(DataTransport.Data));

            Console.WriteLine("conversions");
            foreach (object value in new object[] { 2.5, 7, true, "text", new[] { 1.5, 2.5 }, new[] { new[] { 1.5, 2 }, new[] { 3.0 } }, new byte[2, 2, 2] { { { 1, 2 }, { 3, 4 } }, { { 5, 6 }, { 7, 8 } } } })
            {
                mxArray_tag* array = NETCliConversions.convertNetObjectToMxArray(value);
                object back = NETCliConversions.convertMxArrayToNetObject(array);
                Console.WriteLine("  {0} -> {1} -> {2} {3}, jagged {4}", value.GetType().Name, Show(array),
                    NETMxArrayUtilities.getNetTypeFromMxArray(array).Name, Text(back), Module1.IsJaggedArrayMxArray(array));
            }

            Console.WriteLine("console redirection");
            var commandWindow = new MemoryStream();
            TextWriter output = Console.Out, errors = Console.Error;
            Module1.commandWindow = commandWindow;
            Module1.RedirectConsoleOutput();
            Console.WriteLine("hello");
            Console.Error.WriteLine("an error line");
            Console.SetOut(output);
            Console.SetError(errors);
            Console.WriteLine("  the command window got: " + Encoding.UTF8.GetString(commandWindow.ToArray()).TrimEnd().Replace("\n", " | "));

            Console.WriteLine("a host class implementing a .NET interface");
            COSClass* cls = Module1.DefineHostClass("Calculator", new[] { typeof(ICalculator).AssemblyQualifiedName }, new Dictionary<string, HostMethod>
            {
                { "Add", (self, nlhs, plhs, nrhs, prhs) => plhs[0] = Doubles(Number(prhs[0]) + Number(prhs[1])) },
                { "get_Scale", (self, nlhs, plhs, nrhs, prhs) => plhs[0] = Doubles(scale) },
                { "set_Scale", (self, nlhs, plhs, nrhs, prhs) => scale = Number(prhs[0]) },
                { "Twice", (self, nlhs, plhs, nrhs, prhs) => plhs[0] = Doubles(2 * *(int*)Module1.mxGetData(prhs[0])) },
            });
            var calculator = (ICalculator)NETInterfaceImplFactory.createObject(Module1.NewHostObject(cls));
            calculator.Scale = 4;
            int n = 21;
            calculator.Twice(ref n);
            Console.WriteLine("  Add(2, 3) = {0}, Scale = {1}, Twice(ref 21) -> {2}", calculator.Add(2, 3), calculator.Scale, n);
            object second = NETInterfaceImplFactory.createObject(Module1.NewHostObject(cls));
            Console.WriteLine("  {0}; a second object reuses it: {1}", calculator.GetType().FullName, second.GetType() == calculator.GetType());

            Console.WriteLine("adapters and handles");
            var target = new object();
            NETObjectAdapter adapter = Module1.GetOrCreateAdapter(target, Module1.NewHostObject(cls));
            Console.WriteLine("  same adapter twice: {0}, found: {1}", adapter == Module1.GetOrCreateAdapter(target, null),
                Module1.FindAdapter(target) == adapter);
            NETTypeObject* slot = (NETTypeObject*)Module1.@new(8);
            Module1.SetNetTypeObjectHandle(slot, target);
            Module1.ReleaseAdapter(slot);
            Console.WriteLine("  after ReleaseAdapter: found {0}", Module1.FindAdapter(target) != null);
            gcroot<Type>* typeSlot = (gcroot<Type>*)Module1.@new(8);
            Module1.SetTypeHandle(typeSlot, typeof(ICalculator));
            Console.Write("  Type slot holds " + Module1.GetSystemType(typeSlot).Name);
            Module1.FreeTypeHandle(typeSlot);
            Console.WriteLine(", freed: " + (*(long*)typeSlot == 0));

            Console.WriteLine("assemblies and types");
            Console.WriteLine("  namespaces of the dynamic types' assembly: " + string.Join(", ", Module1.GetNamespaceMap(calculator.GetType().Assembly).Keys));
            Console.WriteLine("  IsNullableType(int?) {0}, IsDelegateType(Action) {1}, IsJaggedArrayType(int[][]) {2}, IsDictionaryType(Dictionary<string, int>) {3}",
                Module1.IsNullableType(typeof(int?)), Module1.IsDelegateType(typeof(Action)), Module1.IsJaggedArrayType(typeof(int[][])),
                Module1.IsDictionaryType(typeof(Dictionary<string, int>)));
            Console.WriteLine("  IsNonPrimitiveValueType: DateTime {0}, double {1}; IsMatlabClassAdaptorNamespace(Calculator) {2}",
                Module1.IsNonPrimitiveValueType(typeof(DateTime)), Module1.IsNonPrimitiveValueType(typeof(double)),
                Module1.IsMatlabClassAdaptorNamespace(calculator.GetType()));
            Console.WriteLine("  NormalizeNetTypeName: " + Module1.NormalizeNetTypeName(typeof(List<int>).ToString()));
            ulong rank = 0;
            bool multiDimJagged;
            Type element = Module1.GetArrayRankAndElementType(typeof(int[][]), &rank, &multiDimJagged);
            Console.WriteLine("  int[][]: rank {0}, element {1}; CountArrayRank(new double[2, 3]) {2}", rank, element.Name,
                Module1.CountArrayRank(new double[2, 3]));

            Console.WriteLine("helpers");
            ulong index = Module1.utDbl2Index(42);
            Console.Write("  utDbl2Index(42) = " + index);
            index = Module1.utDbl2Index(-1);
            Console.WriteLine(", utDbl2Index(-1) = {0} with errno {1}", index, *Module1._errno());
            Console.WriteLine("  IsPunctuation('!') {0}, IsSpace(' ') {1}, IsSpace('a') {2}",
                Module1.IsPunctuation((sbyte)'!'), Module1.IsSpace((sbyte)' '), Module1.IsSpace((sbyte)'a'));
            Console.WriteLine("  runtime: " + new string(Module1.GetDetailedVersion()));

            Console.WriteLine("start-up, exit callbacks, exception records");
            LanguageSupport* module = (LanguageSupport*)Module1.@new(8);
            Module1.InitLoadErrorSlot(module);
            Console.Write("  ready before LoadModule: " + Module1.IsRuntimeReady());
            Module1.LoadModule(module);
            Console.WriteLine(", after: {0}, native: {1}", Module1.IsRuntimeReady(), Module1.IsNativeReady());
            Module1._atexit_m(&OnExit);
            var record = Module1.NewRecord<MemoryBlock37>("Index exceeds the number of array elements.");
            var clone = (MemoryBlock37*)Module1.CloneException(record);
            Console.WriteLine("  clone is a new record: {0}, its message: {1}", clone != record, new string(Module1.GetExceptionMessage(clone)));
            return 0;
        }

        // Registered at start-up: runs when the process exits.
        static void OnExit()
        {
            Console.WriteLine("  exit callback ran");
        }

        // A 1xN double host array.
        static mxArray_tag* Doubles(params double[] values)
        {
            ulong* dims = stackalloc ulong[] { 1, (ulong)values.Length };
            mxArray_tag* array = Module1.mxCreateNumericArray(2, dims, mxClassID.mxDOUBLE_CLASS);
            Marshal.Copy(values, 0, (IntPtr)Module1.mxGetData(array), values.Length);
            return array;
        }

        static double Number(mxArray_tag* array)
        {
            return *(double*)Module1.mxGetData(array);
        }

        // An array's class, dimensions and elements (read through the conversion back to .NET).
        static string Show(mxArray_tag* array)
        {
            var dims = new List<ulong>();
            for (ulong d = 0; d < Module1.mxGetNumberOfDimensions(array); d++) dims.Add(Module1.mxGetDimensions(array)[d]);
            object values = NETCliConversions.convertMxArrayToNetObject(array);
            return string.Format("{0} {1} {2}", Module1.mxGetClassID(array), string.Join("x", dims), Text(values));
        }

        // A value, or an array's elements in brackets (in .NET order), arrays of arrays nested.
        static string Text(object value)
        {
            return value is Array ? "[" + string.Join(" ", ((Array)value).Cast<object>().Select(Text)) + "]" : value.ToString();
        }
    }
}
