namespace TR5xS
{
    /// <summary>
    /// Thin adapter that fixes the port kind of the shared base communicator.
    /// </summary>
    class Com_TR57C_TR5xS
    {
        private Com_Base_TR57x_TR5xS _combase;	//親生成

        public Com_TR57C_TR5xS()
        {
            _combase = new Com_Base_TR57x_TR5xS(ComPortKind.RTR57C);	//RTR57Cで親生成
        }

        protected Com_TR57C_TR5xS(ComPortKind portKind)
        {
            _combase = new Com_Base_TR57x_TR5xS(portKind);
        }

        public bool SetBaudRateTR5xS(ushort bRate) { return _combase.SetBaudRateTR5xS(bRate); }

        public ComMachineKind GetMachineCode()
        {
            MyTrace.GetInstance().TraceToText("aaalog.txt", "TR57C(DCi)-TR5xS GetMachineCode");

            return _combase.GetMachineCode();
        }
    }

    /// <summary>
    /// This declares its own _combase, which hides the parent's. The inherited methods use
    /// the parent's instance, which is built for TR57DCi through the base constructor.
    /// </summary>
    class Com_TR57DCi_TR5xS : Com_TR57C_TR5xS
    {
        private Com_Base_TR57x_TR5xS _combase;	//親生成

        public Com_TR57DCi_TR5xS()
            : base(ComPortKind.TR57DCi)
        {
            _combase = new Com_Base_TR57x_TR5xS(ComPortKind.TR57DCi);	//TR57DCiで親生成
        }
    }

    class Com_TR57U_TR5xS
    {
        private Com_Base_TR57x_TR5xS _combase;	//親生成

        public Com_TR57U_TR5xS()
        {
            _combase = new Com_Base_TR57x_TR5xS(ComPortKind.RTR57U);	//RTR57Uで親生成
        }

        public bool SetBaudRateTR5xS(ushort bRate) { return _combase.SetBaudRateTR5xS(bRate); }

        public ComMachineKind GetMachineCode()
        {
            MyTrace.GetInstance().TraceToText("aaalog.txt", "TR57U-TR5xS GetMachineCode");

            return _combase.GetMachineCode();
        }
    }
}
