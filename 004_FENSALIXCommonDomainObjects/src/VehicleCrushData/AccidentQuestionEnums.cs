// Answer enums of the vehicle crush data accident questions, written from AccidentQuestionAnswers.
namespace FENSALIX.Common.DomainObjects.VehicleCrushData
{
    public enum AnswerToEachAccidentQuestion { NOT_ANSWERED, YES, NO, UNKNOWN }

    public enum AnswersToAllAccidentQuestions { NO, YES }

    public enum AccidentAnswerStatusValues { INCOMPLETE, COMPLETE }
}
