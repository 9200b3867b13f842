/*
 * Holds a comment with its date and text, a set of optional integer ids, and single references to
 * a customer, department, email, FAQ, item type, item category, job, team, ticket and user. Next
 * to ParentId, it also links to other TComment objects through one collection and one single
 * reference. No member has logic beyond storage.
 */
using System;
using System.Collections.ObjectModel;

namespace EvteRex
{
    public class TComment
    {
        public TComment()
        {
            // Only the TComment collection is created here, and every single reference starts null
            // until it is assigned.
            this.TComment1 = new System.Collections.ObjectModel.ObservableCollection<TComment>();
        }

        public int Id { get; set; }
        public Nullable<int> ParentId { get; set; }
        public Nullable<int> EntityTypeFlag { get; set; }
        public Nullable<int> EntityId { get; set; }
        /// <summary>
        /// Date is a non-nullable DateTime, so a new instance holds default(DateTime) rather than
        /// null.
        /// </summary>
        public System.DateTime Date { get; set; }
        public string Text { get; set; }
        public Nullable<int> UserId { get; set; }
        public Nullable<int> TypeId { get; set; }
        public Nullable<int> CategoryId { get; set; }
        public Nullable<int> Flags { get; set; }
        public Nullable<int> COMMENT_TICKET_ID { get; set; }
        public Nullable<int> COMMENT_JOB_ID { get; set; }
        public Nullable<int> COMMENT_CUSTOMER_ID { get; set; }
        public Nullable<int> COMMENT_EMAIL_ID { get; set; }
        public Nullable<int> COMMENT_FAQ_ID { get; set; }
        public Nullable<int> COMMENT_TEAM_ID { get; set; }
        public Nullable<int> COMMENT_DEPARTMENT_ID { get; set; }
    
        public virtual ObservableCollection<TComment> TComment1 { get; set; }
        public virtual TComment TComment2 { get; set; }
        public virtual TCustomer TCustomer { get; set; }
        public virtual TDepartment TDepartment { get; set; }
        public virtual TEmail TEmail { get; set; }
        public virtual TFaq TFaq { get; set; }
        public virtual TItemCategory TItemCategory { get; set; }
        public virtual TItemType TItemType { get; set; }
        public virtual TJob TJob { get; set; }
        public virtual TTeam TTeam { get; set; }
        public virtual TTicket TTicket { get; set; }
        public virtual TUser TUser { get; set; }
    }
}
