/*
 * Maps a dbo.TSurvey row holding up to ten questions, each stored as a text column, a type column
 * and an average column. It also keeps a date window, an overall average and optional links to a
 * TCI and a TAssetProcess.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace EvteRex
{
    [Table("TSurvey",Schema="dbo")]
    public class TSurvey
    {
        [Key]
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// StartDate and EndDate are both nullable, and nothing here checks that one comes before
        /// the other.
        /// </summary>
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public Nullable<int> AssetProcessId { get; set; }
        public Nullable<int> CiId { get; set; }
        public string Link { get; set; }
        public Nullable<int> Flags { get; set; }
        /// <summary>
        /// Q1 to Q10 are fixed columns rather than a child collection, so an eleventh question
        /// would need a new set of Q, QType and QAvg properties and table columns.
        /// </summary>
        public string Q1 { get; set; }
        public string Q2 { get; set; }
        public string Q3 { get; set; }
        public string Q4 { get; set; }
        public string Q5 { get; set; }
        public string Q6 { get; set; }
        public string Q7 { get; set; }
        public string Q8 { get; set; }
        public string Q9 { get; set; }
        public string Q10 { get; set; }
        public string Note { get; set; }
        public Nullable<int> Q1Type { get; set; }
        public Nullable<int> Q2Type { get; set; }
        public Nullable<int> Q3Type { get; set; }
        public Nullable<int> Q4Type { get; set; }
        public Nullable<int> Q5Type { get; set; }
        public Nullable<int> Q6Type { get; set; }
        public Nullable<int> Q7Type { get; set; }
        public Nullable<int> Q8Type { get; set; }
        public Nullable<int> Q9Type { get; set; }
        public Nullable<int> Q10Type { get; set; }
        /// <summary>
        /// The averages are stored values; this class computes nothing, so TotalAvg is only as
        /// current as whatever last wrote it.
        /// </summary>
        public Nullable<double> Q1Avg { get; set; }
        public Nullable<double> Q2Avg { get; set; }
        public Nullable<double> Q3Avg { get; set; }
        public Nullable<double> Q4Avg { get; set; }
        public Nullable<double> Q5Avg { get; set; }
        public Nullable<double> Q6Avg { get; set; }
        public Nullable<double> Q7Avg { get; set; }
        public Nullable<double> Q8Avg { get; set; }
        public Nullable<double> Q9Avg { get; set; }
        public Nullable<double> Q10Avg { get; set; }
        public Nullable<double> TotalAvg { get; set; }
    
        public virtual TCI CI { get; set; }
        public virtual TAssetProcess TAssetProcess { get; set; }
    }
}
