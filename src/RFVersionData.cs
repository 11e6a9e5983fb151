/*
 * Holds a level and a version index, read from or written as "level:index". Instances are ordered
 * by level alone, so lists of them sort by level.
 */
using System;
using System.Xml.Serialization;

public class RFVersionData : IComparable<RFVersionData>
{

    #region Constrution
    public RFVersionData(int level, int vIndex)
    {
        mLevel = level;
        mVersionIndex = vIndex;
    }

    public RFVersionData()
        : this(0, 0)
    { }

    public RFVersionData(string data)
    {
        if (data != null && data.Length > 0)
        {
            // For "12:3" this gives level 12 and index 3. Empty entries are dropped, so "12::3"
            // parses the same way, while "12", "1:2:3" or non-numeric parts fall back to 0:0.
            string[] tmpStrs = data.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

            if (tmpStrs != null && tmpStrs.Length == 2)
            {
                try
                {
                    mLevel = int.Parse(tmpStrs[0]);
                    mVersionIndex = int.Parse(tmpStrs[1]);
                }
                catch
                {
                    mLevel = 0;
                    mVersionIndex = 0;
                }
            }
            else
            {
                mLevel = 0;
                mVersionIndex = 0;
            }
        }
        else
        {
            mLevel = 0;
            mVersionIndex = 0;
        }
    }

    #endregion

    #region Prop
    int mLevel;
    int mVersionIndex;
    public int VersionIndex
    {
        get { return mVersionIndex; }
    }

    public int Level
    {
        get { return mLevel; }
    }
    #endregion

    #region Public
    public int CompareTo(RFVersionData other)
    {
        // A null other ranks below any instance; the version index is ignored, so two entries with
        // equal levels compare as 0.
        if (other == null)
        {
            return 1;
        }
        return mLevel.CompareTo(other.Level);
    }
    #endregion

    public override string ToString()
    {
        // Produces the same "level:index" form that the string constructor reads.
        return string.Format("{0}:{1}", mLevel.ToString(), mVersionIndex.ToString());
    } 

}
