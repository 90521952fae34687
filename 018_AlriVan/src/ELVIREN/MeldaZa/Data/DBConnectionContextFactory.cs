/*
 * Builds ConnectionContextVdb3 objects from configured connection strings and reuses one database
 * object per settings entry. The public Create overloads either look the name up in the
 * application configuration or take settings directly, then all go through create. create compares
 * the entry's provider name with the ProviderName of a new TProviderName. getDatabase returns the
 * cached TDatabase, and when none is cached, createDatabase builds one by reflection and stores
 * it. The cache and lock are static, so each distinct pair of type arguments has its own shared
 * cache.
 */
using System;
using System.Configuration;
using System.Security.Cryptography;

namespace ELVIREN.MeldaZa.Data
{
    /// <summary>
    /// Used to create ConnectionContexts given a connection string name.
    /// </summary>
    /// <example>
    /// var connectionContext = DBConnectionContextFactory&lt;TProviderName, TDatabase&gt;.Create("FENSALIXDataDB");
    /// </example>
    /// <typeparam name="TProviderName"></typeparam>
    /// <typeparam name="TDatabase"></typeparam>
    public class DBConnectionContextFactory<TProviderName, TDatabase>
        where TProviderName : IConnectionContextFactory, new()
        where TDatabase : DatabaseBase
    {
        /// <summary>
        /// Maps each settings key to the database built for it, so later contexts for the same
        /// entry share one database object; it is read and written only under _objLock.
        /// </summary>
        readonly static DictionaryList<ConnectionStringSettings, DatabaseBase> _dblist = new DictionaryList<ConnectionStringSettings, DatabaseBase>();
        private static readonly Object _objLock = new Object();

        /// <summary>
        /// Creates a ConnectionContext for a specified connectionStringName.
        /// </summary>
        /// <param name="connectionStringName"></param>
        /// <returns></returns>
        public static ConnectionContextVdb3 Create(String connectionStringName)
        {
            // No symmetric algorithm is passed on to the new context.
            return Create(connectionStringName, null);
        }
        /// <summary>
        /// Creates a ConnectionContext for a specified connectionStringName and symmetricAlgorithm.
        /// </summary>
        /// <param name="connectionStringName"></param>
        /// <param name="symmetricAlgorithm"></param>
        /// <returns></returns>
		public static ConnectionContextVdb3 Create(String connectionStringName, SymmetricAlgorithm symmetricAlgorithm)
		{
			try
			{
				ConnectionStringSettings connectionStringSettings = ConfigurationManager.ConnectionStrings[connectionStringName];
				// An unknown name returns null from the configuration collection rather than
				// throwing, so it is turned into a named error here.
				if(connectionStringSettings == null)
				{
					throw new FENSALIXException(String.Format("Could not find connection string, \"{0}\".", connectionStringName));
				}
				return create(connectionStringSettings, symmetricAlgorithm);
			}
			catch (FENSALIXException)
			{
				// Rethrows our own exceptions unchanged, so the missing-name or missing-provider
				// message is not wrapped again by the generic handler below.
				throw;
			}
			catch(Exception ex)
			{
				// Any other failure, such as a reflection or constructor error from
				// createDatabase, is wrapped with this message.
				throw new FENSALIXException("An exception occured creating the DbProviderFactory", ex);
			}
		}
        /// <summary>
        /// Creates a ConnectionContext given connectionSettings.
        /// </summary>
        /// <param name="connectionStringSettings"></param>
        /// <returns></returns>
        public static ConnectionContextVdb3 Create(ConnectionStringSettings connectionStringSettings)
        {
            // Unlike the name-based overload, failures here reach the caller unwrapped.
            return create(connectionStringSettings, null);
        }
        private static ConnectionContextVdb3 create(ConnectionStringSettings connectionStringSettings, SymmetricAlgorithm symmetricAlgorithm)
        {
            String providerName = connectionStringSettings.ProviderName;
            IConnectionContextFactory connectionContextFactory = new TProviderName();
            // String.Equals is ordinal and case-sensitive, so the configured provider name must
            // match exactly.
            if (providerName.Equals(connectionContextFactory.ProviderName))
            {
   				var db = getDatabase(connectionStringSettings);
                return new ConnectionContextVdb3(db, symmetricAlgorithm);
            }
            throw new FENSALIXException("Could not find provider");
        }
        private static DatabaseBase getDatabase(ConnectionStringSettings connectionStringSettings)
        {
            // The lock makes the lookup and the add one step, so two threads cannot both build a
            // database for the same settings.
            lock(_objLock)
            {
                if(!_dblist.ContainsKey(connectionStringSettings))
                { // http://msdn.microsoft.com/en-us/library/system.type.getconstructor.aspx
                    createDatabase(connectionStringSettings);
                }
                return _dblist[connectionStringSettings];
            }
        }
        private static void createDatabase(ConnectionStringSettings connectionStringSettings)
        {
            Type typeDatabase = typeof(TDatabase);
            // Only a public instance constructor whose single parameter is exactly
            // ConnectionStringSettings is found.
            var constructorInfo = typeDatabase.GetConstructor(new[] { typeof(ConnectionStringSettings) });
            if (constructorInfo == null) throw new FENSALIXException(String.Format("{0} does not have constructor defined takes one parameter.", typeDatabase.Name));
            if (constructorInfo.GetParameters()[0].ParameterType != typeof(ConnectionStringSettings)) throw new FENSALIXException(String.Format("{0} constructor has to take ConnectionStringSettings as a parameter.", typeDatabase.Name));
            
            var para = new[] { connectionStringSettings };
            
            // The constructed TDatabase is cached; an exception thrown inside its constructor
            // arrives wrapped by Invoke and nothing is stored.
            _dblist.Add(connectionStringSettings, (TDatabase)constructorInfo.Invoke(para));
        }
    }
}
