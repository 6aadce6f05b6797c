/*
 * Identifies a purse by name, by numeric id or by a purse object.
 */
using IO.Swagger.Model;

namespace TelleTix.Models.Purses.Details
{
    public class PurseDataSource
    {
        public string                              PurseName { get; set; }
        public int                                 PurseId   { get; set; }
        public TalvoTorWebModelsPursesPurse Purse     { get; set; }

        public PurseDataSource(string name)
        {
            PurseName = name;
        }

        public PurseDataSource(int id)
        {
            PurseId = id;
        }

        public PurseDataSource(TalvoTorWebModelsPursesPurse p)
        {
            Purse = p;
        }

        public string GetName()
        {
            // An explicit name wins over the object's name.
            return this.PurseName ?? Purse?.PurseName;
        }

        /// <summary>
        /// The order is reversed here: the object's Id wins over PurseId. A name-only source
        /// therefore gives 0.
        /// </summary>
        public int GetId()
        {
            return Purse?.Id ?? PurseId;
        }
    }
}
