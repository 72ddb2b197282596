/*
 * Exception that wraps a private ViperError and forwards its code, name, message and origin
 * properties to it. Enum-based constructors build both the base Exception message and the
 * ViperError from the enum's facility attribute and member description. The global code is the
 * facility value times 1000 plus the member's own value.
 */
using System;

namespace ViperExceptions {
	public class ViperException : Exception {
	    /// <summary>
	    /// Simulator is -1, so its codes are negative: member 5 gives -1000 + 5 = -995.
	    /// </summary>
	    public enum Facilities {
	        Simulator             = -1,
	        Programmer            = 1,
	        ProgrammerCommunications,
	        UiService,
	        ViperWpfPresenter,
	        Driver,
	        FPGA,
	        Versioning,
            HSMComm
        };

        public Enum ErrorVal { get; set; }

		public int ErrorCode {
			get { return _viperError.ErrorCode; }
			set { _viperError.ErrorCode = value; }
		}

		public string ErrorName {
			get { return _viperError.ErrorName; }
			set { _viperError.ErrorName = value; }
		}

		public string ErrorMessage {
			get { return _viperError.ErrorMessage; }
			set { _viperError.ErrorMessage = value; }
		}

	    public string ErrorFrom {
	        get { return _viperError.ErrorFrom; }
	        set { _viperError.ErrorFrom = value; }
	    }

	    private readonly ViperError _viperError;
	    private const int Multiplier = 1000;

		public ViperException() {
			_viperError = new ViperError();
		}

		public ViperException(Enum errorCode, string msg = null) : this(errorCode, msg, null) {
		}

		/// <summary>
		/// The base message is fixed here, so setting ErrorMessage later does not change
		/// Exception.Message.
		/// </summary>
		public ViperException(Enum errorCode,
							  string msg, Exception innerException) : base(ReadAttributes(errorCode, msg), innerException) {
			ErrorVal = errorCode;
			_viperError = new ViperError(errorCode, msg);
		}

        /// <summary>
        /// Copies the given error so later changes to it do not reach this exception; ErrorVal
        /// stays null.
        /// </summary>
        public ViperException(ViperError viperError) {
			_viperError = new ViperError(viperError);
		}

		private static string ReadAttributes(Enum errorCode, string msg)
		{
			var errorCodeValue = GetErrorCodeValue(errorCode);
			var errorDescription = errorCode.GetDescription(); 
			return msg != null
				? string.Format("Error code: {0}\r\nDescription: {1}\r\nDetails: {2}", errorCodeValue, errorDescription, msg)
				: string.Format("Error code: {0}\r\nDescription: {1}", errorCodeValue, errorDescription);
		}

        public ViperError ToViperError() {
            return new ViperError(_viperError);
        }

	    /// <summary>
		/// Calculate the Value of the ErrorCode of a certain error
		/// </summary>
		/// <param name="errorCode">The Enum associated with the error (provides the local code offset)</param>
		/// <returns>The unique global error code</returns>
		public static int GetErrorCodeValue(Enum errorCode) {
			// The enum type must carry ErrorCodeDeclarationAttribute; e.g. facility Driver (5)
			// with member value 42 gives 5042.
			return ((int)errorCode.GetAttribute<ErrorCodeDeclarationAttribute>().FacilityType * ViperException.Multiplier) + Convert.ToInt32(errorCode);
		}
	}
}
