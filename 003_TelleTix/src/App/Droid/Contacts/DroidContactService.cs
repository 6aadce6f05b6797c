/*
 * Reads every phone-number row from the Android contacts provider and folds the rows into one
 * Contact per contact id, sorted by name. Each row carries one number, so a person with several
 * numbers appears in several rows. GetContactListImpl walks the cursor and hands each row to
 * GetOrCreate. GetOrCreate keys a dictionary by the id's string form, so later rows reuse the
 * Contact built from the first row. The work runs synchronously and is wrapped in a completed
 * Task.
 */
using Android.Content;
using Android.Database;
using Android.Net;
using Android.Provider;
using Java.Lang;
using App.Core.Contacts;

using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using App.Utils.Extensions;
using Xamarin.Forms;

namespace App.Droid.Contacts;

public class DroidContactService: ContactService
{
    protected override Task<List<Contact>> GetContactListImpl() {
        Context context=Android.App.Application.Context;
        var uri=ContactsContract.CommonDataKinds.Phone.ContentUri;

        string[] projection={
            ContactsContract.Data.InterfaceConsts.ContactId,
            ContactsContract.Data.InterfaceConsts.DisplayName,
            ContactsContract.Data.InterfaceConsts.PhotoThumbnailUri,
            ContactsContract.Data.InterfaceConsts.PhotoUri,
            ContactsContract.CommonDataKinds.Phone.Number
        };
        // Limits the query to contacts that report at least one phone number.
        string selection=ContactsContract.Data.InterfaceConsts.HasPhoneNumber+" <> 0";

        // With no application context or content resolver the query is skipped, and the method
        // returns an empty list.
        ICursor? cursor=context.ApplicationContext?.ContentResolver?.Query(uri, projection, selection, null, null);
        var list=new Dictionary<string, Contact>();
        if( cursor!=null ) {
            if( cursor.MoveToFirst() ) {
                do {
                    string? name=cursor.GetString(cursor.GetColumnIndex(ContactsContract.Data.InterfaceConsts.DisplayName));
                    // Rows with an empty display name or number are skipped, so a contact whose
                    // rows all lack a name never reaches the result.
                    if( !string.IsNullOrEmpty(name) ) {
                        string? number=cursor.GetString(cursor.GetColumnIndex(ContactsContract.CommonDataKinds.Phone.Number));
                        if( !string.IsNullOrEmpty(number)) {
                            long contactId=cursor.GetLong(cursor.GetColumnIndex(ContactsContract.Data.InterfaceConsts.ContactId));
                            string picUri=cursor.GetString(cursor.GetColumnIndex(ContactsContract.Data.InterfaceConsts.PhotoThumbnailUri));
                            // Name and thumbnail come from the first kept row of each contact id;
                            // later rows only add numbers.
                            var c=GetOrCreate(list,contactId,name,picUri);
                            // A number is added only if it passes the contact validity check and
                            // its cleaned form is not already stored, so "+1 555 0100" and
                            // "15550100" collapse to one entry when both clean to the same digits.
                            if (
                                number.IsValidPhoneNumberForContact()
                                && !c.CleanedNumbers.Contains(number.CleanPhoneNumber())) {
                                c.AddPhone(number);
                            }
                        }
                    }
                }
                while(cursor.MoveToNext());
            }
            // Closed only after the whole cursor has been read, because every row must be visited
            // before the dictionary is complete.
            cursor.Close();
        }

        // Dictionary order is discarded; the caller gets the contacts ordered by Name.
        return Task.FromResult(list.Select(x => x.Value).OrderBy(x => x.Name).ToList());
    }

    /// <summary>
    /// Returns the existing Contact for ownerId or builds, registers and returns a new one. A photo
    /// source is attached only when the row had a thumbnail URI and the provider actually opens a
    /// photo stream for the contact.
    /// </summary>
    private static Contact GetOrCreate(Dictionary<string,Contact> list,long ownerId,string name,string img) {
        string? id=ownerId.ToString();
        if( !list.TryGetValue(id, out var c) ) {
            c=new Contact {Id=id,Name=name};
            if( !string.IsNullOrEmpty(img) ) {
                try {
                    Android.Net.Uri contactUri=ContentUris.WithAppendedId(ContactsContract.Contacts.ContentUri, ownerId);
                    // This stream only tests that a photo exists and is disposed at the end of the
                    // try block; the image source reopens its own stream each time it loads.
                    using var photoStream=ContactsContract.Contacts.OpenContactPhotoInputStream(Android.App.Application.Context.ApplicationContext!.ContentResolver, contactUri);
                    if( photoStream!=null ) {
                        c.PhotoUriThumbnail=new StreamImageSource {
                            Stream=(ct) => {
                                try {
                                    return Task.FromResult(ContactsContract.Contacts.OpenContactPhotoInputStream(Android.App.Application.Context.ApplicationContext!.ContentResolver, contactUri));
                                }
                                catch( System.Exception ) {}
                                return Task.FromResult<Stream>(null!);
                            }
                        };
                    }
                }
                catch( System.Exception ) {
                }
            }
            list.Add(id,c);
        }
        return c;
    }
}
