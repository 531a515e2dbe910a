/*
 * Wraps a deserialized programmeType as a display-ready programme. The copying constructor copies
 * each base field, joins the title, subtitle, rating, description and category arrays into single
 * strings, and converts the start, stop and channel strings through a StringParser. Each joined
 * value is cached in a private field behind a read-only property; only the start and stop times
 * can be reassigned later. IsMovie reads the copied rating array, not the joined text.
 */
using System;
using System.Collections.Generic;

namespace wInPTV
{
    public class TVProgramme : programmeType
    {
        private string mTitle;
        private string mSubTitle;
        private string mDescription;
        private int mChannel;
        private string mRating;
        private DateTime mStartTime;
        private DateTime mStopTime;
        private string mCategories;
        private bool mIsNew;
        private bool mIsLive;
        private string mDate;

        public string Title
        {
            get { return mTitle; }
        }
        public string SubTitle
        {
            get { return mSubTitle; }
        }
        public string Description
        {
            get { return mDescription; }
        }
        public string Rating
        {
            get { return mRating; }
        }
        public int Channel
        {
            get { return mChannel; }
        }
        public DateTime StartTime
        {
            set { mStartTime = value; }
            get { return mStartTime; }
        }
        public DateTime StopTime
        {
            set { mStopTime = value; }
            get { return mStopTime; }
        }
        public string Categories
        {
            get { return mCategories; }
        }
        public bool IsNew
        {
            get { return mIsNew; }
        }
        public bool IsLive
        {
            get { return mIsLive; }
        }

        /// <summary>
        /// Converts the raw start, stop and channel strings; only the copying constructor calls it.
        /// </summary>
        StringParser Parser = new StringParser();

        /// <summary>
        /// Sets every text property to empty rather than null and both flags to false; start and
        /// stop keep DateTime's default value.
        /// </summary>
        public TVProgramme()
        {
            mTitle = "";
            mSubTitle = "";
            mRating = "";
            mDescription = "";
            mChannel = 0;
            mCategories = "";
            mIsNew = false;
            mIsLive = false;
            mDate = "";
        }
        public TVProgramme(programmeType prog)
        {
            credits = prog.credits;
            date = prog.date;
            category = prog.category;
            language = prog.language;
            origlanguage = prog.origlanguage;
            length = prog.length;
            icon = prog.icon;
            url = prog.url;
            country = prog.country;
            episodenum = prog.episodenum;
            video = prog.video;
            audio = prog.audio;
            previouslyshown = prog.previouslyshown;
            premiere = prog.premiere;
            lastchance = prog.lastchance;
            rating = prog.rating;
            starrating = prog.starrating;
            pdcstart = prog.pdcstart;
            vpsstart = prog.vpsstart;
            showview = prog.showview;
            videoplus = prog.videoplus;
            clumpidx = prog.clumpidx;
            isnew = prog.isnew;
            islive = prog.islive;

            mDate = date;

            // Only presence matters: any non-null isnew or islive element sets the flag, whatever
            // it contains.
            if (prog.isnew == null)
                mIsNew = false;
            else
                mIsNew = true;
            if (prog.islive == null)
                mIsLive = false;
            else
                mIsLive = true;

            // Title entries are joined with no separator, so "A" and "B" give "AB"; a missing
            // title array gives "Not Available".
            if (prog.title != null)
            {
                string Title = "";
                foreach (titleType ct in prog.title)
                {
                    Title += ct.Value;
                }
                mTitle = Title;
            }
            else
                mTitle = "Not Available";

            // There is no fallback here, so mSubTitle stays null when the array is absent, because
            // this constructor skips the parameterless one's defaults.
            if (prog.subtitle != null)
            {
                string SubTitle = "";
                foreach (subtitleType st in prog.subtitle)
                {
                    SubTitle += st.Value;
                }
                mSubTitle = SubTitle;
            }

            if (prog.rating != null)
            {
                string Rating = "";
                foreach (ratingType rt in prog.rating)
                {
                    // Each entry appends its system, a colon, its value and two spaces, so one
                    // MPAA rating "PG" yields "MPAA: PG  " with the trailing spaces kept; with no
                    // ratings mRating stays null.
                    Rating += rt.system + ": " + rt.value + "  ";
                }
                mRating = Rating;
            }

            if (prog.desc != null)
            {
                string Desc = "";
                foreach (descType dt in prog.desc)
                {
                    Desc += dt.Value + ", ";
                }
                // Every entry is followed by ", ", so the last two characters are dropped: "A" and
                // "B" build "A, B, " and trim to "A, B".
                mDescription = Desc.Remove(Desc.Length - 2);
            }
            else
                mDescription = "Not Available";

            if (prog.category != null)
            {
                string cat = "";
                foreach (categoryType ct in prog.category)
                {
                    cat += ct.Value + ", ";
                }
                mCategories = cat.Remove(cat.Length - 2);
            }
            else
                mCategories = "Not Available";

            // How malformed time or channel strings are handled depends on the StringParser
            // methods.
            mStartTime = Parser.DateStringToDateTime(prog.start);
            mStopTime = Parser.DateStringToDateTime(prog.stop);
            mChannel = Parser.ChannelStringToInt(prog.channel);
        }

        /// <summary>
        /// A programme counts as a movie when any rating entry uses the exact, case-sensitive
        /// system name "MPAA"; no ratings means false.
        /// </summary>
        public bool IsMovie()
        {
            if (rating != null)
            {
                foreach (ratingType rt in rating)
                {
                    if (rt.system == "MPAA")
                        return true;
                }
            }
            return false;
        }
    }

}
