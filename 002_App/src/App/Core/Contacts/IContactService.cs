/*
 * Loads contacts asynchronously; callers can first call IsSupported, which is synchronous.
 */
namespace App.Core.Contacts {
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface IContactService {
        Task<List<Contact>> GetContactListAsync();
        bool IsSupported();
    }
}
