/*
 * Thin static wrappers around RepairOrderMLSInsertUpdateService: each call creates a new service
 * instance, forwards one operation and returns its result unchanged. Read, Insert and Update build
 * the authentication token from the common configuration's credential and wrap the plain dealer id
 * string in a dealerId object. GetHelpLaborType instead takes both objects from the caller.
 */
using FENSALIX.Common.DomainObjects.AdpDms.Proxies;
namespace FENSALIX.Common.DomainObjects.AdpDms.RepairOrderMLSInsertUpdatePIP
{
    public class AdpDmsRepairOrderMLSInsertUpdateServiceAdapter
    {
        public static helpLaborTypeResult[] GetHelpLaborType(authenticationToken auth, dealerId dealerID)
        {
            RepairOrderMLSInsertUpdateService service = new RepairOrderMLSInsertUpdateService();
            helpLaborTypeResult[] result = service.getHelpLaborType(auth, dealerID);
            return result;
        }

        public static repairOrderMLSReadResult Read(string dealerID, repairOrderMLS roMLS)
        {
            RepairOrderMLSInsertUpdateService service = new RepairOrderMLSInsertUpdateService();
            repairOrderMLSReadResult result = service.read(getAuthToken(), getDealerId(dealerID), roMLS);
            return result;
        }

        public static repairOrderMLSSaveResult Insert(string dealerID, repairOrderMLS roMLS)
        {
            RepairOrderMLSInsertUpdateService service = new RepairOrderMLSInsertUpdateService();
            repairOrderMLSSaveResult result = service.insert(getAuthToken(), getDealerId(dealerID), roMLS);
            return result;
        }

        public static repairOrderMLSUpdateResult Update(string dealerID, repairOrderMLS roMLS)
        {
            RepairOrderMLSInsertUpdateService service = new RepairOrderMLSInsertUpdateService();
            repairOrderMLSUpdateResult result = service.update(getAuthToken(), getDealerId(dealerID), roMLS);
            return result;
        }

        /// <summary>
        /// The token carries the configured user id and password as they are, and a fresh token is
        /// built for each Read, Insert or Update call.
        /// </summary>
        private static authenticationToken getAuthToken()
        {
            authenticationToken auth = new authenticationToken()
            {
                username = CommonConfigurationSectionManager.Instance.AdpDmsCredential.UserId,
                password = CommonConfigurationSectionManager.Instance.AdpDmsCredential.Password
            };
            return auth;
        }

        /// <summary>
        /// The string is stored in dealerId1 unchanged, so a null dealer id is passed on as null.
        /// </summary>
        private static dealerId getDealerId(string dealerID)
        {
            dealerId id = new dealerId()
            {
                dealerId1 = dealerID
            };
            return id;
        }
    }
}
