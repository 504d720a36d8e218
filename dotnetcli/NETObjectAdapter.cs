namespace dotnetcli
{
    /// <summary>
    /// The host (MCOS) object that stands for a .NET object, or that an interface implementation built by
    /// NETInterfaceImplFactory calls through to.
    /// </summary>
    public unsafe class NETObjectAdapter
    {
        internal readonly mcos.COSInterface* cosObject;

        public NETObjectAdapter(mcos.COSInterface* cosObject)
        {
            this.cosObject = cosObject;
        }
    }
}
