/*
 * Plain data holder for an error's code, name, message and origin. It is filled from an error enum
 * member, copied field by field, or wrapped in a ViperException.
 */
namespace ViperExceptions {
    public class ViperError {
        public int ErrorCode { get; set; }
        public string ErrorName { get;  set; }
        public string ErrorMessage { get;  set; }
        public string ErrorFrom { get; set; }

        public ViperError() {}

        public ViperError(System.Enum errorCode, string msg = null) {
            ErrorCode = ViperException.GetErrorCodeValue(errorCode);
            ErrorName = errorCode.ToString();
            // With msg, the description comes first, then a Details line, e.g.
            // "Timeout\r\nDetails:\r\nport 3".
            ErrorMessage = msg != null ? errorCode.GetDescription()+"\r\nDetails:\r\n"+msg : errorCode.GetDescription();
            ErrorFrom = "";
		}

        public ViperError(ViperError viperError) {
            ErrorCode = viperError.ErrorCode;
            ErrorName = viperError.ErrorName;
            ErrorMessage = viperError.ErrorMessage;
            ErrorFrom = viperError.ErrorFrom;
        }

        public ViperException ToViperException() {
            return new ViperException(this);
        }
	}
}
