/*
 * Holds an entry with symptoms, problem and resolution texts, keywords and links to category,
 * status, type, admin and service, plus collections of attachments, comments, ratings and visits.
 * The problem and resolution texts are stored as byte arrays and exposed as strings through
 * Encoding.Default. Members marked JsonIgnore are left out of Newtonsoft.Json output. Rating,
 * Attachment and VisitCount are plain values that other code must fill.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using Newtonsoft.Json;

namespace EvteRex
{
    public class TFaq
    {
        [JsonIgnore]
        public string ProblemDescText
        {
            // Decoding runs on every read with no caching. Text only round-trips under the same
            // default encoding. GetString throws if ProblemDesc is null, so a new entry needs
            // bytes or the setter before this is read.
            get { return Encoding.Default.GetString(ProblemDesc); }
            // GetBytes throws on a null value, so this setter cannot clear ProblemDesc.
            set { ProblemDesc = Encoding.Default.GetBytes(value); }
        }

        [JsonIgnore]
        public string ResolutionDescText
        {
            // The same rules apply as for ProblemDescText: nothing is cached, and a null
            // ResolutionDesc makes the getter throw.
            get { return Encoding.Default.GetString(ResolutionDesc); }
            set { ResolutionDesc = Encoding.Default.GetBytes(value); }
        }

        [JsonIgnore]
        public int Rating { get; set; }

        [JsonIgnore]
        public TAttachment Attachment { get; set; }

        [JsonIgnore]
        public string CategoryName
        {
            get
            {
                // Returns null instead of throwing when no Category object is attached, for
                // example when only CategoryId has been set.
                if (Category != null)
                {
                    return Category.Name;
                }
                else
                {
                    return null;
                }
            }
        }

        [JsonIgnore]
        public string ServiceName
        {
            get
            {
                if (Service != null)
                {
                    return Service.Name;
                }
                else
                {
                    return null;
                }
            }
        }

        [JsonIgnore]
        public int VisitCount { get; set; }

        public TFaq()
        {
            // All four collection properties start empty, not null, after construction.
            TAttachment = new ObservableCollection<TAttachment>();
            TComment = new ObservableCollection<TComment>();
            TRating = new ObservableCollection<TRating>();
            TVisit = new ObservableCollection<TVisit>();
        }

        public Int32 Id { get; set; }

        public DateTime? Date { get; set; }

        public Int32? Number { get; set; }

        public String Symptoms { get; set; }

        public Byte[] ProblemDesc { get; set; }

        public Byte[] ResolutionDesc { get; set; }

        public String MoreInformation { get; set; }

        public String KeyWords { get; set; }

        public Int32? TypeId { get; set; }

        public Int32? CategoryId { get; set; }

        public Int32? StatusId { get; set; }

        public Int32? AdminId { get; set; }

        public Int32? OrgunitId { get; set; }

        public Int32? Flags { get; set; }

        public Int32? ServiceId { get; set; }

        /// <summary>
        /// These two string columns are separate from ProblemDesc and ResolutionDesc; nothing in
        /// this class copies values between them.
        /// </summary>
        public String FAQ_PROBLEM { get; set; }

        public String FAQ_RESOLUTION { get; set; }

        public virtual TItemCategory Category { get; set; }

        public virtual TItemStatus Status { get; set; }

        public virtual TItemType Type { get; set; }

        public virtual TUser Admin { get; set; }

        public virtual TService Service { get; set; }

        public virtual ObservableCollection<TAttachment> TAttachment { get; set; }

        public virtual ObservableCollection<TComment> TComment { get; set; }

        public virtual ObservableCollection<TRating> TRating { get; set; }

        public virtual ObservableCollection<TVisit> TVisit { get; set; }
    }
}
