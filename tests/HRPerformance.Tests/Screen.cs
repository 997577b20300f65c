using System;
using System.Configuration;
using EVVOLIN.HR.PR.BLL;
using EVVOLIN.HR.PR.Model;
using SelsaRo.U8.HR.Common.DataAccessLayer;

// a process holds one sign-in and one connection at a time: the tests run one after another
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace HRPerformance.Tests
{
    /// <summary>What a screen of the product hands the two parts: its sign-in and the account's ADODB connection.</summary>
    static class Screen
    {
        static ADODB.ConnectionClass connection;

        public static U8Login.clsLogin Login()
        {
            var portal = new SelsaRo.U8.Framework.Login.UI.clsLogin();
            Xunit.Assert.True(portal.login("HB"), portal.ErrDescript);
            U8Login.clsLogin login = new U8Login.clsLoginClass();
            Xunit.Assert.True(login.ConstructLogin(portal.userToken));
            return login;
        }

        /// <summary>The account database connection of the settings, opened once as a screen opens it (nothing answers here).</summary>
        public static ADODB.ConnectionClass Connection()
        {
            if (connection == null)
            {
                connection = new ADODB.ConnectionClass();
                Xunit.Assert.ThrowsAny<Exception>(() => connection.Open(ConfigurationManager.AppSettings["AccountConnection"], "", "", -1));
            }
            return connection;
        }

        /// <summary>Hands the performance appraisal business its connection, as its screens do.</summary>
        public static void Appraisal()
        {
            new PersistBroker().SetUniqueInstanceConnecting(Connection());
        }

        /// <summary>Hands the piece-rate business its sign-in and connection, as its screens do.</summary>
        public static Result PieceRate()
        {
            return new MngPRPublic().SetVBDataAccess(Login(), Connection());
        }
    }
}
