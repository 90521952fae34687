/*
 * Exercises LocalDataAccess against a real SQLite file per account. Each test starts from a fresh
 * database, then checks the row counts returned by the insert, clean, update and remove calls, and
 * how Execute handles a statement that fails.
 */
using ELVIREN.MeldaZa.Application.Appointment.ValueObjects;
using System;
using System.IO;
using System.Linq;
using ELVIREN.MeldaZa.Core.Constants;
using ELVIREN.MeldaZa.Data;
using ELVIREN.MeldaZa.Data.Models;
using Xunit;

namespace ELVIREN.MeldaZa.Tests
{
    public class LocalDataAccessTests
    {
        [Fact]
        public void LocalDataAccess_KeepsAppointmentLinksInSqlite()
        {
            // File.Delete does nothing when the file is missing but fails when the folder is
            // missing, so the folder is created first; deleting the file means the counts below
            // start from these four rows only.
            Directory.CreateDirectory(Paths.BaseDataDirectory);
            File.Delete(Paths.LocalDbPath("4004"));
            var local = new LocalDataAccess("4004");
            local.EnsureELVIRENApptTableCreated();
            var day = new DateTime(2030, 5, 6, 9, 30, 0);
            local.InsertELVIRENAppts(new[]
            {
                new ELVIRENApptModel { UniqueId = "U1", EstimateNumber = "10", AccountId = "4004", ELVIRENAppt = day },
                new ELVIRENApptModel { UniqueId = "U2", EstimateNumber = "10", AccountId = "4004" },
                new ELVIRENApptModel { UniqueId = "U3", EstimateNumber = null, AccountId = "4004" },
                new ELVIRENApptModel { UniqueId = "U4", EstimateNumber = "11", AccountId = "4004", ChangedInSMS = true }
            });

            // Only U3 lacks an estimate number, so one row goes; U2 also has no appointment time
            // yet survives, as the later count of two shows.
            Assert.Equal(1, local.CleanNullELVIRENAppts());
            // The new time is read back as VastAppt, while the flag and account set at insert are
            // kept.
            Assert.Equal(1, local.UpdateELVIRENApptByUniqueId("U4", day.AddDays(1)));
            var u4 = local.GetELVIRENAppts().Single(x => x.UniqueId == "U4");
            Assert.Equal(day.AddDays(1), u4.VastAppt);
            Assert.True(u4.ChangedInSMS);
            Assert.Equal("4004", u4.AccountId);

            // Removing by estimate number takes every row of that estimate.
            Assert.Equal(2, local.RemoveELVIRENAppts(new ELVIRENApptModel { UniqueId = "U1", EstimateNumber = "10" }));
            Assert.Equal(new[] { "U4" }, local.GetELVIRENAppts().Select(x => x.UniqueId));
        }

        [Fact]
        public void LocalDataAccess_Execute_RollsBackAndPassesOnAFailedStatement()
        {
            Directory.CreateDirectory(Paths.BaseDataDirectory);
            File.Delete(Paths.LocalDbPath("4005"));
            var local = new LocalDataAccess("4005");
            local.Execute("CREATE TABLE Keys (Id TEXT NOT NULL)");

            // The statement runs once per parameter object, and the second object breaks NOT NULL;
            // because the first row is gone too (next line), both runs shared one rolled-back
            // transaction.
            Assert.Throws<System.Data.SQLite.SQLiteException>(() => local.Execute("INSERT INTO Keys (Id) VALUES (@Id)", new[] { new { Id = "1" }, new { Id = (string)null } }));
            Assert.Empty(local.Query<string>("SELECT Id FROM Keys"));
        }
    }
}
