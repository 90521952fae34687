using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using ELVIREN.MeldaZa.Core;
using ELVIREN.MeldaZa.Core.Contract.Data;
using ELVIREN.MeldaZa.Core.Contract.Service;
using ELVIREN.MeldaZa.Services.Appointment;
using ELVIREN.MeldaZa.Services.RepairOrder;

namespace ELVIREN.MeldaZa.Services
{
    /// <summary>
    /// Messages for a Vast shop: membership lookups and shop messages through the membership API,
    /// the member number written back to the shop database, and the new-appointment alert.
    /// </summary>
    public class VastShopMessageService : NotifyAndUpdateDbRepairOrderService, IShopMessageService
    {
        private readonly VastAppointmentService _appointments = new VastAppointmentService(null);

        public VastShopMessageService(IMembershipApiRepository membershipApiRepository, IRepairOrderRepository repairOrderRepository)
            : base(repairOrderRepository, membershipApiRepository)
        {
        }

        public string GetNewAppointmentAlertMessage(DataRow data) => _appointments.GetAlertMessage(data);

        /// <summary>
        /// The shop message for the row's customer; the shop is the account of the settings.
        /// </summary>
        public Task<string> GetCustomerIsMemberMessage(DataRow row) => GetAlertMessage(row, AlriVanSettings.Instance.AccountID);
    }

    /// <summary>
    /// Messages for a Mitchel shop; its database is not written and it has no appointment alert.
    /// </summary>
    public class MitchelShopMessageService : NotifyRepairOrderService, IShopMessageService
    {
        public MitchelShopMessageService(IMembershipApiRepository membershipApiRepository, IRepairOrderRepository repairOrderRepository)
            : base(repairOrderRepository, membershipApiRepository)
        {
        }

        public string GetNewAppointmentAlertMessage(DataRow data) => string.Empty;

        public Task<string> GetCustomerIsMemberMessage(DataRow row) => GetAlertMessage(row, AlriVanSettings.Instance.AccountID);
    }

    /// <summary>
    /// Messages for a Tracs (SQL) shop; its database is not written and it has no appointment alert.
    /// </summary>
    public class TracsSQLShopMessageService : NotifyRepairOrderService, IShopMessageService
    {
        public TracsSQLShopMessageService(IMembershipApiRepository membershipApiRepository, IRepairOrderRepository repairOrderRepository)
            : base(repairOrderRepository, membershipApiRepository)
        {
        }

        public string GetNewAppointmentAlertMessage(DataRow data) => string.Empty;

        public Task<string> GetCustomerIsMemberMessage(DataRow row) => GetAlertMessage(row, AlriVanSettings.Instance.AccountID);
    }

    /// <summary>
    /// New repair orders and appointments of the shop database since the previous poll; one
    /// instance must be kept across polls, as the first poll only records what is there.
    /// </summary>
    public class UniqueDataService : IUniqueDataService
    {
        private readonly IRepairOrderRepository _repairOrderRepository;
        private readonly IAppointmentRepository _appointmentRepository;
        private readonly RepairOrderServiceBase _repairOrders = new RepairOrderServiceBase();
        private readonly AppointmentServiceBase _appointments = new AppointmentServiceBase();

        public UniqueDataService(IRepairOrderRepository repairOrderRepository, IAppointmentRepository appointmentRepository)
        {
            _repairOrderRepository = repairOrderRepository;
            _appointmentRepository = appointmentRepository;
        }

        public ICollection<DataRow> GetNewRepairOrders() => _repairOrders.GetNewRepairOrders(_repairOrderRepository);

        public ICollection<DataRow> GetNewAppointments() => _appointments.GetNewAppointments(_appointmentRepository);
    }
}
