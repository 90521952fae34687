using System;
using System.Collections.Generic;
using System.Text;

namespace FENSALIX.Framework
{
    /// <summary>
    /// Used to implement a rolling string builder that will retain only a certain number of lines.
    /// Appends to the begining of the list.
    /// </summary>
    public class RollingStringBuilder
    {
        private List<string> _lines;
        private int _maxNumberOfLines;

        /// <summary>
        /// Builds a new instance of the rolling string builder that will limit the number of built lines to the specified number of lines.
        /// </summary>
        /// <param name="maxNumberOfLines">The maxnimum number of lines that the buidler will retain as a rolling count.</param>
        public RollingStringBuilder(int maxNumberOfLines)
        {
            this._maxNumberOfLines = maxNumberOfLines;
            this._lines = new List<string>();
        }

        /// <summary>
        /// Allows the client to add an additional line to the stored lines, accepts a StringFormat as well for ease of use
        /// when adding to the rolling builder.
        /// </summary>
        /// <param name="line">The string to append to the buffer.</param>
        /// <param name="args">The additional arguments split into an optional array.  Identical to the StringFormatter.String.Format call.</param>
        public void AppendLine(String line, params Object[] args)
        {
            // At capacity, the oldest line is dropped before the new one is added, so the count
            // never exceeds the maximum. With a maximum of 0 nothing is removed, and the list
            // grows without limit.
            if (this._maxNumberOfLines > 0 && this._lines.Count == this._maxNumberOfLines)
            {
                this._lines.RemoveAt(0);
            }
            // The line is always passed through String.Format, so literal braces must be doubled
            // even when no arguments are given.
            this._lines.Add(String.Format(line, args));
        }

        /// <summary>
        /// Used to retrieve the rolling lines built up in the builder object as a single string object.
        /// </summary>
        /// <returns>
        /// String containing the lines.
        /// </returns>
        public override string ToString()
        {
            // Lists the newest line first. The list is reversed in place and then restored, so
            // calling this from several threads at once is not safe.
            this._lines.Reverse();
            StringBuilder strBuilder = new StringBuilder();
            foreach(string str in this._lines)
            {
                strBuilder.AppendLine(str);
            }
            this._lines.Reverse();

            return strBuilder.ToString();
        }
    }
}
