/*
 * Describes a downloadable entry with a link, its category, its type, user references and per-role
 * access rows. The constructor starts Accesses, attachments and ratings as empty collections,
 * while the single references stay null until assigned. Each TDownloadAccess ties one download to
 * one role with an int access value, pointing back through DownloadId and Download.
 */
using System;
using System.Collections.ObjectModel;

namespace EvteRex
{
public   class TDownload
{
	public TDownload()
	{
        Accesses = new ObservableCollection<TDownloadAccess>();
        TAttachment = new ObservableCollection<TAttachment>();
        TRating = new ObservableCollection<TRating>();
	}
	
	public int Id { get; set; }
    public Nullable<DateTime> Date { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public string Link { get; set; }
    /// <summary>
    /// UserId and AdminId are both nullable, so either user reference may be absent.
    /// </summary>
    public Nullable<int> UserId { get; set; }
    public Nullable<int> AdminId { get; set; }
    public Nullable<int> TypeId { get; set; }
    public Nullable<int> CategoryId { get; set; }
    public Nullable<int> OrgunitId { get; set; }
    public Nullable<int> Flags { get; set; }
    public virtual TItemCategory Category { get; set; }
    public virtual TItemType Type { get; set; }
    public virtual TUser User { get; set; }
    public virtual ObservableCollection<TDownloadAccess> Accesses { get; set; }
    public virtual ObservableCollection<TAttachment> TAttachment { get; set; }
    public virtual TUser TUser1 { get; set; }
    public virtual ObservableCollection<TRating> TRating { get; set; }
}

public   class TDownloadAccess
{	
	public int Id { get; set; }
    public Nullable<int> DownloadId { get; set; }
    public Nullable<int> RoleId { get; set; }
    public Nullable<int> Access { get; set; }
    public Nullable<int> Flags { get; set; }
    public virtual TDownload Download { get; set; }
    public virtual TRole Role { get; set; }
}
}
