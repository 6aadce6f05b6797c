/*
 * Updates a correspondent group in one of two ways, depending on the constructor: it either moves
 * one wmid into the group or sets the group's expanded flag. ExecuteImpl sends both optional
 * values with GroupId to CorrespondentGroupPutAsync.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CorrespondentGroup
{
    public class ChangeCorrespondentGroupRequest : ApiRequestContext<ICorrespondentGroupApi>
    {
        public System.Guid GroupId { get; set; }

        public string Wmid { get; set; }

        public bool? Expanded { get; set; }

        public ChangeCorrespondentGroupRequest(string wmid, System.Guid groupId)
        {
            GroupId = groupId;
            Wmid = wmid;
        }

        public ChangeCorrespondentGroupRequest(System.Guid groupId, bool expanded)
        {
            GroupId = groupId;
            Expanded = expanded;
        }

        public override Task ExecuteImpl(ICorrespondentGroupApi api)
        {
            // A null or empty Wmid leaves wmids null, so the expand-only constructor sends (null,
            // Expanded). The wmid constructor sends a one-item list with Expanded left null.
            List<string> wmids = null;

            if (!string.IsNullOrEmpty(Wmid))
            {
                wmids = new List<string>
                {
                    Wmid
                };
            }

            return api.CorrespondentGroupPutAsync(GroupId, new TalvoTorWebModelsCorrespondentGroupMoveToGroupModel(wmids, Expanded));
        }
    }
}
