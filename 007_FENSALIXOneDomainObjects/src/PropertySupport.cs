using System;
using System.Linq.Expressions;

namespace FENSALIX.Framework.Reflection
{
  /// <summary>
  /// Helpers for naming properties from lambda expressions, as used for PropertyChanged events.
  /// </summary>
  public static class PropertySupport
  {
    /// <summary>
    /// Returns the name of the property the expression reads, for example "Name" for () => Name.
    /// </summary>
    public static string ExtractPropertyName<T>(Expression<Func<T>> propertyExpression)
    {
      MemberExpression memberExpression = propertyExpression.Body as MemberExpression;
      if (memberExpression == null)
        throw new ArgumentException("The expression is not a member access expression.", "propertyExpression");

      return memberExpression.Member.Name;
    }
  }
}
