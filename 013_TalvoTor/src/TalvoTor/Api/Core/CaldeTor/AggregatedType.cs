/*
 * Kinds of aggregated item, numbered explicitly from 1, so a default zero matches no member.
 */
namespace TalvoTor.Api.Core.CaldeTor
{
    public enum AggregatedType
    {
        GroupOffer = 1,

        BusinessGroupOffer = 2,

        GroupRequest = 3,

        GroupRecommendation = 4,

        UserMessage = 5,

        VideoMessage = 6,

        VideoCallMiss = 7,

        /// <summary>
        /// Spam variants carry their own numbers rather than a flag bit, so testing for spam means
        /// checking each Spam member.
        /// </summary>
        SpamEvent = 8,

        SpamMessage = 9,

        SpamGroupOffer = 10,

        SpamBusinessGroupOffer = 11,

        SpamFriendOffer = 12,

        VideoCall = 13,

        ItemOrder = 14,

        Task = 15,

        JobDescRequest = 16,

        EducationDescRequest = 17,

        SkillsDescRequest = 18,

        SpamJobDescRequest = 19,

        SpamEducationDescRequest = 20,

        SpamSkillsDescRequest = 21,

        MentionOnEvent = 22,

        MentionOnDiscussion = 23,

        MentionOnGroupEvent = 24,

        MentionOnGroupDiscussion = 25,

        FriendOffer = 26,

        GroupEventAccess = 27,

        EventGeneratorDetailsDescRequest = 28,

        EventGeneratorItemsDescRequest = 29,

        PersonalDataDescRequest = 30,

        SpamEventGeneratorDetailsDescRequest = 31,

        SpamEventGeneratorItemsDescRequest = 32,

        SpamPersonalDataDescRequest = 33,

        /// <summary>
        /// Consultation kinds run 34 to 39, then resume at 42 for expiry.
        /// </summary>
        ConsultationRequest = 34,

        ConsultationRefuses = 35,

        ConsultationConsents = 36,

        ConsultationsCancelled = 37,

        ConsultationNotifyForConsultant = 38,

        ConsultationNotifyForInitiator = 39,

        /// <summary>
        /// No member takes 40 or 41; casting those numbers yields an unnamed value that
        /// Enum.IsDefined rejects.
        /// </summary>
        ConsultationExpiredForConsultant = 42,

        ConsultationExpiredForInitiator = 43,

        VideoStream = 44,
        
        
        /// <summary>
        /// Reaction kinds start at 51, so 45 through 50 have no member.
        /// </summary>
        ReactionOnMessage = 51,

        ReactionOnEvent = 52,

        ReactionOnDiscussion = 53,

        ReactionOnGroupEvent = 54,

        ReactionOnGroupDiscussion = 55
    }
}
