using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using dotnetcli;
using mcos;
using Xunit;

namespace Tests
{
    // The module keeps process-wide state (adapter map, start-up state, Console): its tests run alone, one at a time.
    [CollectionDefinition("dotnetcli", DisableParallelization = true)]
    public class DotnetcliCollection { }

    // The .NET interface that the tests' host class implements.
    public interface IHostCounter
    {
        int Add(int a, int b);
        string Name { get; set; }
        void Bump(ref double x);
    }

    [Collection("dotnetcli")]
    public unsafe class DotnetcliTests
    {
        const ulong MaxIndex = 281474976710655UL;

        // The host's side: a rows x cols host array of a class holding values (column by column), and its elements.
        static mxArray_tag* HostArray(mxClassID classId, ulong rows, ulong cols, Array values)
        {
            ulong* dims = stackalloc ulong[] { rows, cols };
            mxArray_tag* array = Module1.mxCreateNumericArray(2, dims, classId);
            var bytes = new byte[Buffer.ByteLength(values)];
            Buffer.BlockCopy(values, 0, bytes, 0, bytes.Length);
            Marshal.Copy(bytes, 0, (IntPtr)Module1.mxGetData(array), bytes.Length);
            return array;
        }

        static T[] Elements<T>(long handle) where T : unmanaged
        {
            var array = (mxArray_tag*)handle;
            var values = new T[Module1.mxGetNumberOfElements(array)];
            for (int i = 0; i < values.Length; i++) values[i] = ((T*)Module1.mxGetData(array))[i];
            return values;
        }

        static IntPtr Ansi(string text)
        {
            return Marshal.StringToHGlobalAnsi(text);
        }

        [Fact]
        public void TransportCarriesHostArraysToDotNetAndBack()
        {
            char* error = stackalloc char[128];
            Assert.Equal(0, Module1.SetStaticTransportData(HostArray(mxClassID.mxDOUBLE_CLASS, 1, 3, new[] { 1.0, 2, 3 }), error, 128));
            Assert.Equal(new[] { 1.0, 2, 3 }, Elements<double>(Module1.GetTransportDataHandle(error, 128)));

            AppDomain.CurrentDomain.SetData("dotnetcli-test", new DataTransport());
            Assert.Equal(0, Module1.SetTransportData(HostArray(mxClassID.mxINT32_CLASS, 1, 2, new[] { 4, 5 }), (void*)Ansi("dotnetcli-test"), error, 128));
            long handle = Module1.GetDataTransportHandle((void*)Ansi("dotnetcli-test"), error, 128);
            Assert.Equal(mxClassID.mxINT32_CLASS, Module1.mxGetClassID((mxArray_tag*)handle));
            Assert.Equal(new[] { 4, 5 }, Elements<int>(handle));

            Assert.Equal(0L, Module1.GetDataTransportHandle((void*)Ansi("nothing stored"), error, 128));
            Assert.StartsWith("Object reference not set", new string(error));

            Assert.Equal(0, Module1.SetStaticTransportData(HostArray(mxClassID.mxINT16_CLASS, 2, 3, new short[] { 1, 2, 3, 4, 5, 6 }), error, 128));
            Assert.Equal(new short[,] { { 1, 3, 5 }, { 2, 4, 6 } }, DataTransport.Data);
            handle = Module1.GetTransportDataHandle(error, 128);
            Assert.Equal(new short[] { 1, 2, 3, 4, 5, 6 }, Elements<short>(handle));
            Assert.Equal(3UL, Module1.mxGetDimensions((mxArray_tag*)handle)[1]);

            int[][] jagged = { new[] { 4, 5, 6 }, new int[0], new[] { 7 } };
            DataTransport.Data = jagged;
            handle = Module1.GetTransportDataHandle(error, 128);
            Assert.Equal(mxClassID.mxCELL_CLASS, Module1.mxGetClassID((mxArray_tag*)handle));
            Assert.Equal(0, Module1.SetStaticTransportData((void*)handle, error, 128));
            Assert.Equal(jagged, DataTransport.Data);
        }

        [Fact]
        public void ConversionsRoundTripValuesAndNameTheirTypes()
        {
            var cube = new byte[,,] { { { 1, 2 }, { 3, 4 } }, { { 5, 6 }, { 7, 8 } } };
            foreach (object value in new object[] { 2.5, 7, true, "text", new[] { 1.5, 2.5 }, new[] { new[] { 1.5, 2 }, new[] { 3.0 } }, cube })
            {
                mxArray_tag* array = NETCliConversions.convertNetObjectToMxArray(value);
                Assert.Equal(value, NETCliConversions.convertMxArrayToNetObject(array));
                Assert.Equal(value.GetType(), NETMxArrayUtilities.getNetTypeFromMxArray(array));
                Assert.Equal(value is double[][], Module1.IsJaggedArrayMxArray(array));
            }
        }

        [Fact]
        public void RedirectedConsoleWritesToTheCommandWindow()
        {
            var window = new MemoryStream();
            string text = RunRedirected(window, false);
            Assert.Equal("100% done" + Environment.NewLine + "!", text);
            Assert.Equal("", RunRedirected(window, true));
        }

        // Redirects the console (the host runs standalone or not), writes, restores it; answers what the window got.
        static string RunRedirected(MemoryStream window, bool standalone)
        {
            TextWriter output = Console.Out, errors = Console.Error;
            Stream previous = Module1.commandWindow;
            window.SetLength(0);
            Module1.commandWindow = window;
            Module1.standaloneMode = standalone;
            try
            {
                Module1.RedirectConsoleOutput();
                Console.WriteLine("100% done");
                Console.Error.Write('!');
            }
            finally
            {
                Console.SetOut(output);
                Console.SetError(errors);
                Module1.commandWindow = previous;
                Module1.standaloneMode = false;
            }
            return Encoding.UTF8.GetString(window.ToArray());
        }

        // A host class implementing IHostCounter: Add answers a double, Bump multiplies by ten, Name is kept by the host.
        static COSClass* DefineCounterClass(List<string> calls)
        {
            mxArray_tag* name = NETMxArrayUtilities.convertNetObjectToMxArray("first");
            return Module1.DefineHostClass("TestCounter", new[] { typeof(IHostCounter).AssemblyQualifiedName }, new Dictionary<string, HostMethod>
            {
                { "Add", (self, nlhs, plhs, nrhs, prhs) =>
                    {
                        calls.Add("Add " + Module1.mxGetClassID(prhs[0]));
                        plhs[0] = HostArray(mxClassID.mxDOUBLE_CLASS, 1, 1, new[] { (double)(Elements<int>((long)prhs[0])[0] + Elements<int>((long)prhs[1])[0]) });
                    } },
                { "get_Name", (self, nlhs, plhs, nrhs, prhs) => plhs[0] = HostArray(mxClassID.mxCHAR_CLASS, 1, Module1.mxGetNumberOfElements(name), Elements<char>((long)name)) },
                { "set_Name", (self, nlhs, plhs, nrhs, prhs) => name = HostArray(mxClassID.mxCHAR_CLASS, 1, Module1.mxGetNumberOfElements(prhs[0]), Elements<char>((long)prhs[0])) },
                { "Bump", (self, nlhs, plhs, nrhs, prhs) => plhs[0] = HostArray(mxClassID.mxDOUBLE_CLASS, 1, 1, new[] { 10 * Elements<double>((long)prhs[0])[0] }) },
            });
        }

        [Fact]
        public void HostObjectImplementsItsClassesDotNetInterface()
        {
            var calls = new List<string>();
            COSClass* cls = DefineCounterClass(calls);
            var counter = (IHostCounter)NETInterfaceImplFactory.createObject(Module1.NewHostObject(cls));
            Assert.Equal(5, counter.Add(2, 3));
            Assert.Equal(new[] { "Add mxINT32_CLASS" }, calls);
            Assert.Equal("first", counter.Name);
            counter.Name = "second";
            Assert.Equal("second", counter.Name);
            double x = 1.5;
            counter.Bump(ref x);
            Assert.Equal(15, x);
            Assert.Same(counter.GetType(), NETInterfaceImplFactory.createObject(Module1.NewHostObject(cls)).GetType());
        }

        [Fact]
        public void AdapterIsFoundForItsObjectAndHandleSlotsHoldTypes()
        {
            var target = new object();
            COSInterface* cosi = Module1.NewHostObject(Module1.DefineHostClass("Adapted", new string[0], new Dictionary<string, HostMethod>()));
            NETObjectAdapter adapter = Module1.GetOrCreateAdapter(target, cosi);
            Assert.Same(adapter, Module1.GetOrCreateAdapter(target, null));
            Assert.Same(adapter, Module1.FindAdapter(target));
            var slot = (NETTypeObject*)Module1.@new(8);
            Module1.SetNetTypeObjectHandle(slot, target);
            Module1.ReleaseAdapter(slot);
            Assert.Null(Module1.FindAdapter(target));

            var typeSlot = (gcroot<Type>*)Module1.@new(8);
            Module1.SetTypeHandle(typeSlot, typeof(IHostCounter));
            Assert.Same(typeof(IHostCounter), Module1.GetSystemType(typeSlot));
            Module1.FreeTypeHandle(typeSlot);
            Assert.Equal(0L, *(long*)typeSlot);
        }

        [Fact]
        public void AssembliesAndTypesAreDescribed()
        {
            Assert.Contains("Tests", Module1.GetNamespaceMap(typeof(DotnetcliTests).Assembly).Keys);
            Assert.True(Module1.IsNullableType(typeof(int?)));
            Assert.True(Module1.IsDelegateType(typeof(Action)));
            Assert.True(Module1.IsJaggedArrayType(typeof(int[][])));
            Assert.True(Module1.IsDictionaryType(typeof(Dictionary<string, int>)));
            Assert.True(Module1.IsNonPrimitiveValueType(typeof(DateTime)));
            Assert.False(Module1.IsNonPrimitiveValueType(typeof(double)));
            Assert.Equal("List<System*Int32>", Module1.NormalizeNetTypeName(typeof(List<int>).ToString()));
            ulong rank = 0;
            bool multiDimJagged;
            Assert.Same(typeof(int), Module1.GetArrayRankAndElementType(typeof(int[][]), &rank, &multiDimJagged));
            Assert.Equal(2UL, rank);
            Assert.Equal(2, Module1.CountArrayRank(new double[2, 3]));
        }

        [Fact]
        public void HelpersAnswerForNumbersAndCharacters()
        {
            Assert.Equal(42UL, Module1.utDbl2Index(42.9));
            Assert.True(Module1.IsPunctuation((sbyte)'!'));
            Assert.True(Module1.IsSpace((sbyte)'\t'));
            Assert.False(Module1.IsSpace((sbyte)'a'));
            Assert.True(Module1.IsFiniteDoubleB(double.MaxValue));
            Assert.False(Module1.IsFiniteDoubleC(double.PositiveInfinity));
            Assert.False(Module1.IsFiniteDoubleK(double.NaN));
            Assert.StartsWith("Mono", new string(Module1.GetDetailedVersion()));
        }

        static int exitCalls, domainExitCalls;
        static void OnExit() { exitCalls++; }
        static void OnDomainExit() { domainExitCalls++; }

        [Fact]
        public void ModuleStartsUpRunsExitCallbacksOnceAndClonesExceptionRecords()
        {
            var module = (LanguageSupport*)Module1.@new(8);
            Module1.InitLoadErrorSlot(module);
            Module1.LoadModule(module);
            Assert.True(Module1.IsRuntimeReady());
            Assert.True(Module1.IsNativeReady());
            Module1._atexit_m(&OnExit);
            Module1._atexit_m_appdomain(&OnDomainExit);
            Module1.OnProcessExit(null, EventArgs.Empty);
            Module1.OnProcessExit(null, EventArgs.Empty);
            Assert.Equal(1, exitCalls);
            Assert.Equal(1, domainExitCalls);
            Assert.False(Module1.IsNativeReady());

            var record = Module1.NewRecord<MemoryBlock37>("Index exceeds matrix dimensions.");
            var clone = (MemoryBlock37*)Module1.CloneException(record);
            Assert.True(clone != record);
            Assert.Equal("Index exceeds matrix dimensions.", new string(Module1.GetExceptionMessage(clone)));
        }

        [Fact]
        public void ErrorMessageIsCutToFitTheCallersBuffer()
        {
            char* error = stackalloc char[8];
            for (int i = 0; i < 8; i++) error[i] = '#';
            Module1.GetDataTransportHandle((void*)Ansi("nothing stored"), error, 0);
            Assert.Equal("########", new string(error, 0, 8));
            Module1.GetDataTransportHandle((void*)Ansi("nothing stored"), error, 6);
            Assert.Equal("Objec\0##", new string(error, 0, 8));
        }

        public static IEnumerable<object[]> NumericClasses()
        {
            yield return new object[] { 1.5, 2.5, "mxDOUBLE_CLASS" };
            yield return new object[] { 1.5f, -2.5f, "mxSINGLE_CLASS" };
            yield return new object[] { long.MinValue, long.MaxValue, "mxINT64_CLASS" };
            yield return new object[] { 1UL, ulong.MaxValue, "mxUINT64_CLASS" };
            yield return new object[] { int.MinValue, 2, "mxINT32_CLASS" };
            yield return new object[] { 1U, uint.MaxValue, "mxUINT32_CLASS" };
            yield return new object[] { (short)-3, short.MaxValue, "mxINT16_CLASS" };
            yield return new object[] { (ushort)3, ushort.MaxValue, "mxUINT16_CLASS" };
            yield return new object[] { (sbyte)-3, sbyte.MaxValue, "mxINT8_CLASS" };
            yield return new object[] { (byte)3, byte.MaxValue, "mxUINT8_CLASS" };
            yield return new object[] { true, false, "mxLOGICAL_CLASS" };
        }

        [Theory]
        [MemberData(nameof(NumericClasses))]
        public void EachNumericAndLogicalClassKeepsItsTypeAndValues(object first, object second, string classId)
        {
            mxArray_tag* scalar = NETMxArrayUtilities.convertNetObjectToMxArray(first);
            Assert.Equal(classId, Module1.mxGetClassID(scalar).ToString());
            Assert.Equal(first, NETMxArrayUtilities.convertMxArrayToNetObject(scalar));
            Array pair = Array.CreateInstance(first.GetType(), 2);
            pair.SetValue(first, 0);
            pair.SetValue(second, 1);
            mxArray_tag* row = NETMxArrayUtilities.convertNetObjectToMxArray(pair);
            Assert.Equal(classId, Module1.mxGetClassID(row).ToString());
            Assert.Equal(2UL, Module1.mxGetDimensions(row)[1]);
            Assert.Equal(pair, NETMxArrayUtilities.convertMxArrayToNetObject(row));
        }

        [Fact]
        public void CharactersGoToCharRowsAndComeBackAsStrings()
        {
            Assert.Equal("x", NETMxArrayUtilities.convertMxArrayToNetObject(NETMxArrayUtilities.convertNetObjectToMxArray('x')));
            mxArray_tag* chars = NETMxArrayUtilities.convertNetObjectToMxArray(new[] { 'a', 'b' });
            Assert.Equal(mxClassID.mxCHAR_CLASS, Module1.mxGetClassID(chars));
            Assert.Equal("ab", NETMxArrayUtilities.convertMxArrayToNetObject(chars));
            Assert.Same(typeof(string), NETMxArrayUtilities.getNetTypeFromMxArray(HostArray(mxClassID.mxCHAR_CLASS, 0, 0, new char[0])));
        }

        [Fact]
        public void HostArrayShapesGiveTheirDotNetArrays()
        {
            mxArray_tag* matrix = HostArray(mxClassID.mxDOUBLE_CLASS, 2, 3, new[] { 1.0, 2, 3, 4, 5, 6 });
            Assert.Same(typeof(double[,]), NETMxArrayUtilities.getNetTypeFromMxArray(matrix));
            Assert.Equal(new double[,] { { 1, 3, 5 }, { 2, 4, 6 } }, NETMxArrayUtilities.convertMxArrayToNetObject(matrix));
            Assert.False(Module1.IsJaggedArrayMxArray(matrix));
            Assert.Equal(new[] { 7.0, 8 }, NETMxArrayUtilities.convertMxArrayToNetObject(HostArray(mxClassID.mxDOUBLE_CLASS, 2, 1, new[] { 7.0, 8 })));
            Assert.Equal(new double[0], NETMxArrayUtilities.convertMxArrayToNetObject(NETMxArrayUtilities.convertNetObjectToMxArray(null)));
        }

        [Fact]
        public void ValuesWithoutAHostClassAreRefusedWithAMessage()
        {
            char* error = stackalloc char[128];
            foreach (object value in new object[] { new object(), new[] { "text" }, new[] { new[] { "text" } } })
            {
                DataTransport.Data = value;
                Assert.Equal(0L, Module1.GetTransportDataHandle(error, 128));
                Assert.Equal("No conversion of " + value.GetType().FullName + " to a host array.", new string(error));
            }
            mxArray_tag* dictionary = Module1.mxCreateDictionary(null, null);
            Assert.Equal(-1, Module1.SetStaticTransportData(dictionary, error, 128));
            Assert.Equal("No .NET type for host arrays of class mxUNKNOWN_CLASS.", new string(error));
            mxArray_tag* cells = NETMxArrayUtilities.convertNetObjectToMxArray(new[] { new[] { 1, 2 }, new[] { 3 } });
            Module1.mxSetCell(cells, 1, HostArray(mxClassID.mxDOUBLE_CLASS, 1, 1, new[] { 3.0 }));
            Assert.Equal(-1, Module1.SetStaticTransportData(cells, error, 128));
            Assert.Equal("No .NET type for a host cell array that does not hold vectors of one class.", new string(error));
        }

        [Fact]
        public void AdaptersAreKeyedByTheObjectNotByEquality()
        {
            string first = new string('a', 2), second = new string('a', 2);
            COSInterface* cosi = Module1.NewHostObject(Module1.DefineHostClass("Adapted", new string[0], new Dictionary<string, HostMethod>()));
            NETObjectAdapter adapter = Module1.GetOrCreateAdapter(first, cosi);
            Assert.Same(adapter, Module1.FindObjectAdapter(first));
            Assert.Same(adapter, Module1.GetOrCreateObjectAdapter(first, null));
            Assert.Null(Module1.FindAdapter(second));
            Assert.NotSame(adapter, Module1.GetOrCreateObjectAdapter(second, cosi));
            Module1.ReleaseAdapter(first);
            Assert.Null(Module1.FindAdapter(first));
            Assert.NotNull(Module1.FindObjectAdapter(second));
            Module1.ReleaseAdapter(second);
        }

        [Theory]
        [InlineData(double.NaN, MaxIndex, 33)]
        [InlineData(-1.0, 0UL, 34)]
        [InlineData(1e300, MaxIndex, 34)]
        public void BadIndexSetsErrno(double x, ulong index, int errno)
        {
            *Module1._errno() = 0;
            Assert.Equal(index, Module1.utDbl2Index(x));
            Assert.Equal(errno, *Module1._errno());
        }

        [Fact]
        public void TypePredicatesTellTheVariantsApart()
        {
            Assert.True(Module1.IsNullableType(typeof(int?).MakeByRefType()));
            Assert.False(Module1.IsNullableType(typeof(int)));
            Assert.True(Module1.IsDictionaryType(typeof(IDictionary<string, int>)));
            Assert.True(Module1.IsDictionaryType(typeof(IReadOnlyDictionary<string, int>)));
            Assert.True(Module1.IsDictionaryType(typeof(IDictionary)));
            Assert.False(Module1.IsDictionaryType(typeof(List<int>)));
            Assert.False(Module1.IsJaggedArrayType(typeof(int[,])));
            Assert.False(Module1.IsNonPrimitiveValueType(typeof(DayOfWeek)));
            ulong rank = 0;
            bool multiDimJagged;
            Module1.GetArrayRankAndElementType(typeof(int[,][]), &rank, &multiDimJagged);
            Assert.True(multiDimJagged);
            Assert.Equal("Outer*Inner<System*Int32,System*String>", Module1.NormalizeNetTypeName("NS.Outer`1+Inner`1[System.Int32,System.String]"));
            Assert.Equal("Dictionary<System*String,System*Int32>", Module1.NormalizeNetTypeName(typeof(Dictionary<string, int>).ToString()));
            Assert.Equal("List", Module1.NormalizeNetTypeName(typeof(List<>).FullName));
        }

        [Fact]
        public void HostDictionaryGivesTheDictionaryClassOfItsKeyAndValueTypes()
        {
            mxArray_tag* dictionary = Module1.mxCreateDictionary(HostArray(mxClassID.mxINT32_CLASS, 1, 2, new[] { 1, 2 }),
                                                                 NETMxArrayUtilities.convertNetObjectToMxArray("v"));
            COSClass* cls = Module1.MakeDictionaryType(dictionary);
            Assert.Equal(typeof(Dictionary<int, string>).FullName, new string(Module1.cosGetClassName(cls)));
            Assert.True(cls == Module1.DictionaryClassFor(dictionary));
        }
    }
}
