/*
 * Credit states 0 to 6; Planned is zero, and four Ended variants follow Denied.
 */
namespace TalvoTor.Api.Core.WmDebt
{
    public enum CreditStates
    {
        Planned = 0,

        Active = 1,

        Denied = 2,

        EndedNormally = 3,

        EndedBeforePeriod = 4,

        EndedWithOtherUserRecredit = 5,

        EndedWithTransformationToPaymerCheck = 6
    }
}
