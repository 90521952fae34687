using System;
using System.Collections.Generic;


namespace FENSALIX.Common.DomainObjects
{
    /// <summary>
    /// For now, there is no need to add lomng XML serialization into this class
    /// since it is not used to save objects as a unit, but just to
    /// contain objects in a unit.
    /// Saving the parameters are done by a (Report)ViewBase
    /// </summary>
    public class ReportViewParameters : List<ReportViewParameterBase>
    {
        public ReportViewParameters() {}

        public ReportViewParameters(IEnumerable<ReportViewParameterBase> parameters)
        {
            AddRange(parameters);
        }


        /// <summary>
        /// Matches by "is", so a subclass of T also counts. The first match in list order is
        /// returned.
        /// </summary>
        public bool TryGet<T>(out T parameter) where T : ReportViewParameterBase
        {
            parameter = Find(x => x is T) as T;
            return parameter != null;
        }

        public T Get<T>() where T : ReportViewParameterBase
        {
            return Find(x => x is T) as T;
        }

        /// <summary>
        /// Matches DisplayName exactly and case-sensitively. If the first match is not a T, the
        /// result is null. An element with a null DisplayName throws.
        /// </summary>
        public T Get<T>(string displayName) where T : ReportViewParameterBase
        {
            return Find(x => x.DisplayName.Equals(displayName)) as T;
        }

        /// <summary>
        /// A created default is not added to the list, and T needs a public parameterless
        /// constructor.
        /// </summary>
        public T GetOrDefault<T>() where T : ReportViewParameterBase
        {
            var existing = Find(x => x is T) as T;
            if (existing != null)
            {
                return existing;
            }
            var created = Activator.CreateInstance<T>();
            if (created is IReportParameterDefault)
            {
                (created as IReportParameterDefault).SetDefault();
            }
            return created;
        }
    }
}
