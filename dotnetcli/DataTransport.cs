namespace dotnetcli
{
    /// <summary>
    /// Data handed between the host and .NET: the object a host array was turned into, kept for the host to ask back;
    /// Data for the process, or an instance stored under a name in the AppDomain's data.
    /// </summary>
    public class DataTransport
    {
        public static object Data;

        private object data;

        public object GetData()
        {
            return data;
        }

        public void SetData(object value)
        {
            data = value;
        }
    }
}
