/*
 * Implements a work file note with a type, a title and note text. The title is validated and the
 * note text is cut to 2000 characters at construction. The linked subclass adds a required Windows
 * Forms control tied to the note. All properties are set only in the constructors.
 */
using System.Windows.Forms;

using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
  public class PathwaysWorkFileNote : IWorkFileNote
  {
    #region Private Members
    private string _title;
    #endregion
    #region Constructors

    /// <summary>
    /// Uses the note type's default title, so that default must pass the same title check as an
    /// explicit title.
    /// </summary>
    public PathwaysWorkFileNote(IWorkFileNoteType workFileNoteType, string note)
      : this(workFileNoteType, workFileNoteType.DefaultNoteTitle, note)
    {}

    public PathwaysWorkFileNote(IWorkFileNoteType workFileNoteType, string title, string note)
    {
      Asserter.AssertIsNotNull("Note",note);
      this.WorkFileNoteType = workFileNoteType;
      this.Title = title;
      // Text longer than 2000 characters is passed through Left(2000); text of 2000 characters or
      // fewer is kept as given.
      this.Note = note == null || note.Length <= 2000 ? note : note.Left(2000);
    }

    #endregion

    #region IWorkFileNote Members

    public IWorkFileNoteType WorkFileNoteType
    {
      get; private set;
    }

    public string Title
    {
      get { return this._title; }
      private set { 
        // The 1 to 200 length check runs on the trimmed title, while _title stores the value as
        // passed.
        string s = StringUtility.GetTrimmedString(value);
        Asserter.AssertIsValidString("Title", s, 1, 200, false);
        this._title = value;
      }
    }

    public string Note
    {
      get; private set;
    }

    #endregion
  }

  public sealed class PathwaysLinkedWorkFileNote : PathwaysWorkFileNote
  {

    #region Constructors

    public PathwaysLinkedWorkFileNote(IWorkFileNoteType workFileNoteType, string note, Control representingControl)
      : base(workFileNoteType, workFileNoteType.DefaultNoteTitle, note)
    {
      Asserter.AssertIsNotNull("representingControl", representingControl);
      RepresentingControl = representingControl;
    }

    public PathwaysLinkedWorkFileNote(IWorkFileNoteType workFileNoteType, string title, string note, Control representingControl)
      : base(workFileNoteType, title, note)
    {
      Asserter.AssertIsNotNull("representingControl", representingControl);
      RepresentingControl = representingControl;
    }

    #endregion

    #region Public Members

    public Control RepresentingControl
    {
      get; private set;
    }

    #endregion
  }
}
