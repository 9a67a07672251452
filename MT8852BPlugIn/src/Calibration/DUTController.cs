namespace MT8852BPlugIn.Calibration
{
    #region Using Directives

	using System;
	using MT8852BPlugIn.DutCtrl.Support.DUT_Ctrl;
    using Rendalor.SELNOVAN.CombiTest.PlugIns.MT8860x.DUTControl;

	#endregion

	/// <summary>
	/// A class the wraps the DUT Control Interface.  It is used by main MT8852B PlugIn to interact with the DUT.
	/// </summary>
    [Serializable]
    public class DUTController : Rendalor.SELNOVAN.CombiTest.PlugIns.MT8860x.DUTControl.DUTController<DUT_Ctrl_DLL_Data_Struct>, IDisposable
	{
		#region Variables

        /// <summary>
        /// The DUT interface;
        /// </summary>
        private DUTInterface dutInterface;

		#endregion

		#region Public Methods

		/// <summary>
		/// Initializes a new instance of the DUTController class.
		/// </summary>
		/// <param name="dUTType">The DUT Type to used.</param>
		/// <param name="filePath">The DUT file to used.</param>
        public DUTController(DUTType dUTType, string filePath) : base(dUTType, filePath)
		{
			try
			{
				// The DLL data is read only after the interface exists; a false return is turned
				// into an exception so the cleanup below runs.
				if(CreateDUTControlInterface(this.mDUTType, filePath))
				{
					this.GetDUTControlDLLData(this.DUTInterface, ref this.mDUTControlDLLData, this.mDUTType);
				    this.mDUTControlDLLData.DLL_Info.Valid = true;
				}
				else
				{
					throw new Exception("Failed to create control interface");
				}
			}
			catch(Exception er)
			{
				// A partly created interface and its AppDomain are torn down before the error is
				// passed on.
				base.DestroyDUTControlInterface();

				// Rethrowing with "throw er" resets the stack trace to this point.
				throw er;
			}
		}

		#region IDisposable Members

		/// <summary>
		/// Disposes the DUT's communication to port, and the AppDomain it resides in
		/// </summary>
		public void Dispose()
		{
			this.DestroyDUTControlInterface();
		}

		#endregion

		#endregion
		
		#region Public Properties

        /// <summary>
        /// Gets the DUT Interface.
        /// </summary>
        public DUTInterface DUTInterface
        {
            get
            {
                return this.dutInterface;
            }
        }

		/// <summary>
		/// Gets the name of the DUT.
		/// </summary>
		public string Name
		{
			get
			{
				return this.mDUTName;
			}
		}

		/// <summary>
		/// Gets the DUT Type.
		/// </summary>
        public DUTType Type
		{
			get
			{
				return this.mDUTType;
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Creates the DUT interface in the controller's own AppDomain and reads the support flags
		/// the DLL reports.
		/// </summary>
		private bool CreateDUTControlInterface(DUTType dUTType, string filePath)
		{
			this.CreateDUTControlDomain(dUTType);
			this.dutInterface = (DUTInterface)this.mDUTControlAppDomain.CreateInstanceFromAndUnwrap(typeof(DUTInterface).Assembly.Location, typeof(DUTInterface).FullName, false, 0, null, new object[] { filePath }, null, null);
			this.dutInterface.GetDUTSupportInfo(ref this.mDUTControlDLLData.DUT_Support);
			return this.dutInterface != null;
		}

		/// <summary>
		/// Destroy the DUT Control Interface reference and AppDomain
		/// </summary>
		private void DestroyDUTControlInterface()
		{
			// The interface is disposed only while its AppDomain still exists; errors from Dispose
			// are swallowed so the base teardown always runs.
			if(this.mDUTControlAppDomain != null)
			{
                try
                {
					this.dutInterface.Dispose();
                }
                catch
                {
                }
                // Cleared so later calls do not dispose the same interface again.
                this.dutInterface = null;
            }

            base.DestroyDUTControlInterface();
		}

		#endregion
	}
}
