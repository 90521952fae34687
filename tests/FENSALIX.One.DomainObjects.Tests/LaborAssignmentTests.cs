/*
 * Checks that labor assignment detail rounds its four values to tenths and adds other details into
 * them, and that MT1600Response orders assignable workers with employees ahead of teams.
 */
using System.Collections.Generic;
using System.Linq;
using FENSALIX.Common.DomainObjects;
using Xunit;

namespace FENSALIX.One.DomainObjects.Tests
{
    public class LaborAssignmentTests
    {
        [Fact]
        public void LaborAssignmentDetailRoundsToTenthsAndAddsTotals()
        {
            var detail = new LaborAssignmentDetail(1.25m, 2.35m, 3m, 0.04m);
            // 1.25 becomes 1.3, so a midpoint rounds away from zero. 0.04 becomes 0.
            Assert.Equal(new[] { 1.3m, 2.4m, 3m, 0m }, new[] { detail.AssignedUnits, detail.PaidUnits, detail.AssignedHours, detail.ClockedHours });

            detail.Add(new LaborAssignmentDetail(0.75m, 0m, 1.05m, 2m));
            // Adding null leaves every total as it was.
            detail.Add(null);

            // Assigned units 1.3 + 0.8 = 2.1 and assigned hours 3 + 1.1 = 4.1.
            Assert.Equal(new[] { 2.1m, 2.4m, 4.1m, 2m }, new[] { detail.AssignedUnits, detail.PaidUnits, detail.AssignedHours, detail.ClockedHours });
        }

        [Fact]
        public void AssignableWorkersMessageListsEmployeesBeforeTeamsAndReadsBackEqual()
        {
            var workers = new List<ILaborAssignable> { new TeamLaborResource(3, "Frame crew"), new EmployeeLaborResource(7, "Pat Lee") };

            var message = XmlRoundTrip.Copy(new MT1600Response(null, workers));

            // The team comes first in the input but reads back after the employee.
            Assert.Equal(new[] { "Pat Lee", "Frame crew" }, message.AssignableWorkers.Select(w => w.DisplayName));
        }
    }
}
