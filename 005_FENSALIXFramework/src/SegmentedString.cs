using System;
using System.Collections.Generic;
using System.Linq;

namespace FENSALIX.Framework
{
    /// <summary>
    /// Holds a string value as a list of string segments.
    /// </summary>
    public class SegmentedString
    {
        /// <summary>
        /// The default maximum segment length, in characters.
        /// </summary>
        private const int MAX_LIST_SEGMENT_SIZE = 32000;

        /// <summary>
        /// Indicates if the stored value is null or empty.
        /// </summary>
        public bool IsNullOrEmpty { get { return (this._list.Count == 0) || (this._list.Count == 1 && this._list[0].Length == 0); } }

        /// <summary>
        /// Indicates if the stored value is null.
        /// </summary>
        public bool IsNull { get { return this._list.Count == 0; } }

        /// <summary>
        /// Returns the length of the stored string value.
        /// Note that an exception will be thrown if the string value is null.
        /// To make sure the value is not null, before accessing Length call IsNull or IsNullOrEmpty first.
        /// If you can't use those methods to test for null, try wrapping the call inside an exception handler.
        /// </summary>
        public int Length
        {
            get
            {
                int chunks = this._list.Count;
                if (chunks == 0)
                {
                    // A value with no segments stands for null, so asking for the length of a null
                    // value throws, in the way a null string reference would.
                    throw new System.NullReferenceException();
                }
                int length = 0;
                for (int i = 0; i < chunks; i++)
                {
                    if (this._list[i] != null)
                    {
                        length += this._list[i].Length;
                    }
                }
                return length;
            }
        }

        /// <summary>
        /// Used to cache the complete string in memory for multiple reference calls.
        /// The weak reference should hopefully prevent this from filling up the memory.
        /// Any operation that would change the stored value, AddSegment and SetValue, should mark this as dirty.
        /// </summary>
        private System.WeakReference _weak_cache;

        /// <summary>
        /// Indicates if the caching structures are completely invalidated.
        /// </summary>
        private bool _cache_dirty = true;

        /// <summary>
        /// Used to hold the segments of the overall string value.
        /// By default the string value is broken up into segments of 32,000 in length.
        /// This breaking down of the string allows us to bypass some of the .net limitations of strings (no direct char access, set values).
        /// </summary>
        private List<string> _list = new List<string>();

        /// <summary>
        /// Will use the default segment size which is 32,000.
        /// </summary>
        public SegmentedString()
        {
        }

        private int _maxListSegmentSize = MAX_LIST_SEGMENT_SIZE;

        /// <summary>
        /// Allows the client to specifiy the segment size to use for the string value, which should not exceed 32,000.
        /// This value will determine how the string value is segmented during value set operations.
        /// </summary>
        /// <param name="maxlistsegmentsize">Maximumn segement size to use when constructing string value.</param>
        public SegmentedString(int maxlistsegmentsize)
        {
            this._maxListSegmentSize = maxlistsegmentsize;
        }

        /// <summary>
        /// Used to retrieve the stored string value.
        /// </summary>
        /// <returns>The complete string value with segments rebuilt.</returns>
        public override string ToString()
        {
            // Rebuilds the concatenated string after any change, or after the garbage collector
            // has reclaimed the cached copy.
            if (this._cache_dirty || !this._weak_cache.IsAlive)
            {
                this._weak_cache = new WeakReference(String.Concat(this._list.ToArray()));
                this._cache_dirty = false;
            }

            // An empty list stands for a null value. An empty string is held as a single empty
            // segment.
            if (this._list.Count <= 0)
            {
                return null;
            }
            else
            {
                // The target can be collected between the check above and this read, so the string
                // is built again in that case.
                if (!this._weak_cache.IsAlive)
                {
                    return String.Concat(this._list.ToArray());
                }
                else
                {
                    return (this._weak_cache.Target as String) ?? String.Concat(this._list.ToArray());
                }
            }
        }

        /// <summary>
        /// Used to set a chunk of string value to be stored.
        /// </summary>
        /// <param name="value">THe string value to store.</param>
        public void SetValue(string value)
        {
            this._list = this.DivideString(value);
        }

        /// <summary>
        /// Alows addition of segments to the stored string value.
        /// </summary>
        /// <param name="segment">The additional segmnet to append.</param>
        public void AddSegment(string segment)
        {
            this._list.AddRange(this.DivideString(segment));
        }

        /// <summary>
        /// Used to find if a mark exists in the segments that make up the stored string value.
        /// The new and more efficient Linq any operator will be attempted first and spanned segment marks will be attempted second.
        /// </summary>
        /// <param name="value">The mark you wish to find.</param>
        /// <returns>True if the segmented string contains the mark.</returns>
        public bool Contains(string value)
        {
            return this.Contains(value, true);
        }

        /// <summary>
        /// Used to find if a mark exists in the segments that make up the stored string value.
        /// The new and more efficient Linq any operator will be attempted first and spanned segment marks will be attempted second.
        /// The spanSegments parameter determines if a spanned segment mark will be attempted second or not.
        /// </summary>
        /// <param name="value">The mark you wish to find.</param>
        /// <param name="spanSegments">Determines wether a second attempt to seek a marker will be made.</param>
        /// <returns>True if the segmented string contains the mark.</returns>
        public bool Contains(string value, bool spanSegments)
        {
            if (value == null)
            {
                throw new ArgumentNullException();
            }

            // An empty mark is always found. Marks that lie wholly inside one segment are found by
            // this pass.
            if (value == System.String.Empty || this._list.Any(item => item.Contains(value)))
            {
                return true;
            }
            else
            {
                //time to search two strings. We will start searching for matches of the longest string
                //IE: marker <sof> is our search string. We will first try to see if first chunk EndsWith <so where we are looking for
                // if no, then we will search for markerf<sof> wih one chunk later on
                if (spanSegments)
                {
                    // Tries every split of the mark, longest first, where one segment ends with
                    // the head of the mark. The tail must then start the next segments, and may
                    // run through several whole segments on the way.
                    for (int ia = 0; ia < this._list.Count - 1; ia++)
                    {
                        for (int ib = value.Length - 1; ib > 0; ib--)
                        {
                            if (this._list[ia].EndsWith(value.Substring(0, ib)))
                            {
                                string M = value.Substring(ib);

                                for (int ix = 1; ia + ix < this._list.Count; ix++)//we will not check past end segment, this will not fail, but the sliced marker may not be found.
                                {
                                    //no point no to check some piece of chunk
                                    if (this._list[ia + ix].StartsWith(M))
                                    {
                                        return true;
                                    }
                                    else if (M.StartsWith(this._list[ia + ix]))
                                    {
                                        // A whole segment matched part of the tail, so the rest of
                                        // the tail is checked against the following segment.
                                        M = M.Substring(this._list[ia + ix].Length);
                                    }
                                    else //breaks infinite loop
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Used to divide a string into the segments needed up to the maximum segment size allocated.
        /// </summary>
        /// <param name="value">The string value to divide into segments.</param>
        /// <returns>A list of string segments.</returns>
        private List<string> DivideString(string value)
        {
            // Every caller of this method changes the stored value, so the cache is marked dirty
            // here.
            this._cache_dirty = true;

            List<string> list_string = new List<string>();

            if (value == null)
            {
                return list_string;
            }

            int length = value.Length;

            if (length == 0)
            {
                list_string.Add(String.Empty);
                return list_string;
            }

            // Splits the string into fixed-size pieces, the last of which may be shorter. For
            // example, 70000 characters with the default size give pieces of 32000, 32000 and
            // 6000.
            for (int idx = 0; idx * this._maxListSegmentSize < length; idx++)
            {
                list_string.Add(value.Substring(idx * this._maxListSegmentSize, Math.Min(this._maxListSegmentSize, length - idx * this._maxListSegmentSize)));
            }

            return list_string;
        }
    }

}
