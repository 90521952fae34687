/*
 * Holds a user's ID, names, nullable last login time and role IDs; the role list is created with
 * the object and has no setter, so it is never null and callers fill that same list.
 */
using System;
using System.Collections.Generic;

namespace FENSALIX.One.DomainObjects
{
  public sealed class ActiveUser
  {
    private readonly List<int> _roleIDs = new List<int>();

    public int ID { get; set; }
    public string UserName { get; set; }
    public string LastName { get; set; }
    public string FirstName { get; set; }
    public DateTime? LastLoginDateTime { get; set; }

    public List<int> RoleIDs
    {
      get { return _roleIDs; }
    }
  }
}
