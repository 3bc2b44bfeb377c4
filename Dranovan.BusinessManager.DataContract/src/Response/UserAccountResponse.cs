/*
 * Carries one account and its list of amount records as a serializable response, on top of the
 * shared response base.
 */
namespace Dranovan.BusinessManager.DataContract.Response {
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public class UserAccountResponse : Dranovan.BusinessManager.DataContract.ResponseBase {
        
        /// <summary>
        /// Starts as an empty list, so a response built in code can add amounts without a null
        /// check. The setter below can still replace it, even with null.
        /// </summary>
        private System.Collections.Generic.List<Dranovan.BusinessManager.DataContract.Entity.UserAmount> _userAmountInfo = new System.Collections.Generic.List<Dranovan.BusinessManager.DataContract.Entity.UserAmount>();
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Dranovan.BusinessManager.DataContract.Entity.UserAccount Account {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Dranovan.BusinessManager.DataContract.Entity.UserAmount> UserAmountInfo {
            get {
                return this._userAmountInfo;
            }
            set {
                this._userAmountInfo = value;
            }
        }
    }
}
