/*
 * Holds four accident question answers, each YES, NO, UNKNOWN or NOT_ANSWERED, and converts them
 * among three forms: a readable eight-pair list such as 1:U,2:Y,3:U,4:U,5:Y,6:Y,7:U,8:Y, an
 * eight-letter persistence code, and a COMPLETE or INCOMPLETE status. Only questions 2, 5, 6 and 8
 * are backed by properties; questions 1, 3, 4 and 7 are written as U and skipped when parsing.
 * AllCriteriaMet is a cached summary that ToString and GetAnswerStatus refresh before use, while
 * the answer setters and both parse extensions leave it untouched. GetAnswerStatus can reach
 * ToString through AllQuestionsAnswered, which ties status to the text format.
 */
namespace FENSALIX.Common.DomainObjects.VehicleCrushData
{
    public sealed class AccidentQuestionAnswers
    {
        /// <summary>
        /// Starts with every answer NOT_ANSWERED, so AllCriteriaMet is NO and GetAnswerStatus
        /// reports INCOMPLETE until an answer becomes NO or UNKNOWN or all four become YES.
        /// </summary>
        public AccidentQuestionAnswers()
            : this(AnswerToEachAccidentQuestion.NOT_ANSWERED, AnswerToEachAccidentQuestion.NOT_ANSWERED, AnswerToEachAccidentQuestion.NOT_ANSWERED, AnswerToEachAccidentQuestion.NOT_ANSWERED)
        {
        }

        /// <summary>
        /// AllCriteriaMet is set here and has a private setter. GetAnswerStatus and ToString
        /// recompute it from the current answers.
        /// </summary>
        public AccidentQuestionAnswers(AnswerToEachAccidentQuestion sideSwipe, AnswerToEachAccidentQuestion missingBumper, AnswerToEachAccidentQuestion vehicleModifications, AnswerToEachAccidentQuestion protrudingAttachment)
        {
            // The result is YES only when all four arguments are YES; a single NOT_ANSWERED, NO or
            // UNKNOWN gives NO, e.g. YES, YES, YES, UNKNOWN yields NO.
            this.AllCriteriaMet = (sideSwipe == AnswerToEachAccidentQuestion.YES &&
                                   missingBumper == AnswerToEachAccidentQuestion.YES &&
                                   vehicleModifications == AnswerToEachAccidentQuestion.YES &&
                                   protrudingAttachment == AnswerToEachAccidentQuestion.YES) ?
                                   AnswersToAllAccidentQuestions.YES : AnswersToAllAccidentQuestions.NO;
            this.Sideswipe = sideSwipe;
            this.MissingBumper = missingBumper;
            this.VehicleModifications = vehicleModifications;
            this.ProtrudingAttachment = protrudingAttachment;
        }

        /// <summary>
        /// Applies the constructor's rule to the current property values; it has to run before
        /// AllCriteriaMet is read because assigning an answer does not update the summary.
        /// </summary>
        private void RefreshAllCriteriaMet()
        {
            this.AllCriteriaMet = (this.Sideswipe == AnswerToEachAccidentQuestion.YES &&
                                   this.MissingBumper == AnswerToEachAccidentQuestion.YES &&
                                   this.VehicleModifications == AnswerToEachAccidentQuestion.YES &&
                                   this.ProtrudingAttachment == AnswerToEachAccidentQuestion.YES) ?
                                   AnswersToAllAccidentQuestions.YES : AnswersToAllAccidentQuestions.NO;
        }

        /// <summary>
        /// Reflects the answers as of the last constructor call or refresh, so right after a parse
        /// or a setter call it can disagree with the four answers until ToString or GetAnswerStatus
        /// runs.
        /// </summary>
        public AnswersToAllAccidentQuestions AllCriteriaMet { get; private set; }

        public AnswerToEachAccidentQuestion Sideswipe { get; set; }

        public AnswerToEachAccidentQuestion MissingBumper { get; set; }

        public AnswerToEachAccidentQuestion VehicleModifications { get; set; }

        public AnswerToEachAccidentQuestion ProtrudingAttachment { get; set; }

        /// <summary>
        /// returns the status of the question set; determined after the AccidentQuestion string is generated; as long as one question
        /// is answered is not null; it is considered complete; as the Estimator can modify answers
        /// </summary>
        /// <returns>AccidentAnswerStatusValues</returns>
        public AccidentAnswerStatusValues GetAnswerStatus()
        {
            // The result is COMPLETE once any answer is NO or UNKNOWN or all four are YES; every
            // other mix contains a NOT_ANSWERED and gives INCOMPLETE.
            AccidentAnswerStatusValues returnValue;
            // Refreshing first keeps the branch below from testing a summary made before the
            // current answers were set or parsed.
            this.RefreshAllCriteriaMet();

            // When not all criteria are met, one NO or UNKNOWN answer is enough to treat the set
            // as complete. Only a YES and NOT_ANSWERED mix with no NO/UNKNOWN reaches
            // INCOMPLETE.
            if (this.AllCriteriaMet == AnswersToAllAccidentQuestions.NO)
            {
                // Example: Sideswipe YES, MissingBumper NOT_ANSWERED, VehicleModifications UNKNOWN
                // and ProtrudingAttachment NOT_ANSWERED match on VehicleModifications and return
                // COMPLETE, although two questions are still NOT_ANSWERED.
                if (this.MissingBumper  == AnswerToEachAccidentQuestion.NO ||     this.MissingBumper == AnswerToEachAccidentQuestion.UNKNOWN ||
                    this.ProtrudingAttachment == AnswerToEachAccidentQuestion.NO || this.ProtrudingAttachment == AnswerToEachAccidentQuestion.UNKNOWN  || 
                    this.Sideswipe  == AnswerToEachAccidentQuestion.NO ||             this.Sideswipe == AnswerToEachAccidentQuestion.UNKNOWN || 
                    this.VehicleModifications == AnswerToEachAccidentQuestion.NO ||   this.VehicleModifications == AnswerToEachAccidentQuestion.UNKNOWN)
                {
                    returnValue = AccidentAnswerStatusValues.COMPLETE;
                }
                else
                {
                    // The default instance, with all four NOT_ANSWERED, ends here, and so does a
                    // mix such as YES, YES, NOT_ANSWERED, YES.
                    returnValue = AccidentAnswerStatusValues.INCOMPLETE;        // at least one bad response; user must respond to all
                }
            }
            else
            {
                // When all criteria are met, completeness depends on whether
                // ToString still contains a '?' placeholder.
                returnValue = this.AllQuestionsAnswered() ? AccidentAnswerStatusValues.COMPLETE : AccidentAnswerStatusValues.INCOMPLETE;
            }

            // In the all-YES branch ToString returns its fixed text, which contains no ?, so that
            // branch always yields COMPLETE.
            return returnValue;
        }

        /// <summary>
        /// Builds eight comma-separated number:letter pairs. Pairs 2, 5, 6 and 8 carry Sideswipe,
        /// MissingBumper, VehicleModifications and ProtrudingAttachment as Y, N, U, or ? for
        /// NOT_ANSWERED, and pairs 1, 3, 4 and 7 are fixed U. Example: Sideswipe NO with the others
        /// NOT_ANSWERED gives 1:U,2:N,3:U,4:U,5:?,6:?,7:U,8:?. An answer outside the four enum
        /// members throws System.Exception.
        /// </summary>
        public override string ToString()
        {
            string s = string.Empty;
            // Refreshing here leaves AllCriteriaMet current after any ToString call, including the
            // one AllQuestionsAnswered makes.
            this.RefreshAllCriteriaMet();

            // When all current answers are YES, a fixed string is returned.
            if (this.AllCriteriaMet == AnswersToAllAccidentQuestions.YES)
            {
              // This is the same text the switches below would build for four YES answers, so both
              // paths agree.
              s = "1:U,2:Y,3:U,4:U,5:Y,6:Y,7:U,8:Y";
            }
            else if (this.AllCriteriaMet == AnswersToAllAccidentQuestions.NO)
            {
                // Every pair except the last ends with a comma, which
                // TryParseAccidentQuestionString relies on to count items by position.
                s = "1:U,";

                switch (this.Sideswipe)
                {
                    case AnswerToEachAccidentQuestion.YES:
                        s += "2:Y,";
                        break;
                    case AnswerToEachAccidentQuestion.NO:
                        s += "2:N,";
                        break;
                    case AnswerToEachAccidentQuestion.UNKNOWN:
                        s += "2:U,";
                        break;
                    // An integer cast to the enum that is none of its four members reaches here
                    // and throws; NOT_ANSWERED becomes the ? placeholder that AllQuestionsAnswered
                    // looks for.
                    default:
                        // should be NOT_ANSWERED
                        if (this.Sideswipe != AnswerToEachAccidentQuestion.NOT_ANSWERED)
                        {
                            throw new System.Exception("Error converting answered questions to string.  Invalid answer specified.");
                        }
                        s += "2:?,";
                        break;
                }

                // Questions 3 and 4 have no backing property and are always U.
                s += "3:U,4:U,";

                switch (this.MissingBumper)
                {

                    case AnswerToEachAccidentQuestion.YES:
                        s += "5:Y,";
                        break;
                    case AnswerToEachAccidentQuestion.NO:
                        s += "5:N,";
                        break;
                    case AnswerToEachAccidentQuestion.UNKNOWN:
                        s += "5:U,";
                        break;
                    default:
                        // should be NOT_ANSWERED
                        if (this.MissingBumper != AnswerToEachAccidentQuestion.NOT_ANSWERED)
                        {
                            throw new System.Exception("Error converting answered questions to string.  Invalid answer specified.");
                        }
                        s += "5:?,";
                        break;
                }

                switch (this.VehicleModifications)
                {

                    case AnswerToEachAccidentQuestion.YES:
                        s += "6:Y,";
                        break;
                    case AnswerToEachAccidentQuestion.NO:
                        s += "6:N,";
                        break;
                    case AnswerToEachAccidentQuestion.UNKNOWN:
                        s += "6:U,";
                        break;
                    default:
                        // should be NOT_ANSWERED
                        if (this.VehicleModifications != AnswerToEachAccidentQuestion.NOT_ANSWERED)
                        {
                            throw new System.Exception("Error converting answered questions to string.  Invalid answer specified.");
                        }
                        s += "6:?,";
                        break;
                }

                // Question 7 has no backing property and is always U.
                s += "7:U,";

                switch (this.ProtrudingAttachment)
                {

                    case AnswerToEachAccidentQuestion.YES:
                        s += "8:Y";
                        break;
                    case AnswerToEachAccidentQuestion.NO:
                        s += "8:N";
                        break;
                    case AnswerToEachAccidentQuestion.UNKNOWN:
                        s += "8:U";
                        break;
                    default:
                        // should be NOT_ANSWERED
                        if (this.ProtrudingAttachment != AnswerToEachAccidentQuestion.NOT_ANSWERED)
                        {
                            throw new System.Exception("Error converting answered questions to string.  Invalid answer specified.");
                        }
                        s += "8:?";
                        break;
                }
            }

            return s;
        }

        /// <summary>
        /// Builds an eight-letter code with one letter per question, in the same order as ToString:
        /// index 1 is Sideswipe, 4 MissingBumper, 5 VehicleModifications and 7
        /// ProtrudingAttachment, and indexes 0, 2, 3 and 6 are fixed U. Unlike ToString it never
        /// throws and does not refresh AllCriteriaMet.
        /// </summary>
        public string ToPersistenceString()
        {
            string s = "U";

            switch (this.Sideswipe)
            {
                case AnswerToEachAccidentQuestion.YES:
                    s += "Y";
                    break;
                case AnswerToEachAccidentQuestion.NO:
                    s += "N";
                    break;
                // UNKNOWN, NOT_ANSWERED and any other value all become U, so a NOT_ANSWERED answer
                // reads back as UNKNOWN after TryParseAccidentQuestionPersistence.
                default:
                    s += "U";
                    break;
            }

            s += "UU";

            switch (this.MissingBumper)
            {
                case AnswerToEachAccidentQuestion.YES:
                    s += "Y";
                    break;
                case AnswerToEachAccidentQuestion.NO:
                    s += "N";
                    break;
                default:
                    s += "U";
                    break;
            }

            switch (this.VehicleModifications)
            {
                case AnswerToEachAccidentQuestion.YES:
                    s += "Y";
                    break;
                case AnswerToEachAccidentQuestion.NO:
                    s += "N";
                    break;
                default:
                    s += "U";
                    break;
            }

            s += "U";

            switch (this.ProtrudingAttachment)
            {
                case AnswerToEachAccidentQuestion.YES:
                    s += "Y";
                    break;
                case AnswerToEachAccidentQuestion.NO:
                    s += "N";
                    break;
                default:
                    s += "U";
                    break;
            }

            // Example: Sideswipe YES with the others NOT_ANSWERED gives UYUUUUUU, which parses
            // back as Sideswipe YES and the other three UNKNOWN.
            return s;
        }
    }

    /// <summary>
    /// Extensions that test the answers or rebuild them from their two text forms. The parsers
    /// assign the four answer properties directly, so AllCriteriaMet waits for the next ToString or
    /// GetAnswerStatus call.
    /// </summary>
    public static class AccidentQuestionAnswersExtensions
    {
        /// <summary>
        /// Counts the set as fully answered when ToString has no ? placeholder, that is, when no
        /// answer is NOT_ANSWERED; NO and UNKNOWN count as answered. Because it calls ToString, it
        /// refreshes AllCriteriaMet and throws for an answer outside the enum members.
        /// </summary>
        public static bool AllQuestionsAnswered(this AccidentQuestionAnswers questions)
        {
            var aqStr = questions.ToString();

            return !string.IsNullOrEmpty(aqStr) && !aqStr.Contains("?");
        }

        /// <summary>
        /// Reads the persistence code that ToPersistenceString writes. Y, N and U at indexes 1, 4,
        /// 5 and 7 become YES, NO and UNKNOWN, and any other letter there becomes NOT_ANSWERED.
        /// Example: UNUUYUUU gives Sideswipe NO, MissingBumper YES and the other two UNKNOWN.
        /// </summary>
        public static void TryParseAccidentQuestionPersistence(this AccidentQuestionAnswers questions, string accidentQuestionString)
        {
            // The expected length 8 is passed to the string check before indexes up to 7 are read;
            // indexes 0, 2, 3 and 6 are never looked at.
            Framework.Asserter.AssertIsValidString("accidentQuestionString", accidentQuestionString, 8, false);

            // Sideswipe
            questions.Sideswipe = (accidentQuestionString[1] == 'Y' ? AnswerToEachAccidentQuestion.YES :
                                        accidentQuestionString[1] == 'N' ? AnswerToEachAccidentQuestion.NO :
                                            (accidentQuestionString[1] == 'U' ? AnswerToEachAccidentQuestion.UNKNOWN : AnswerToEachAccidentQuestion.NOT_ANSWERED));

            // Missing Bumper
            questions.MissingBumper = (accidentQuestionString[4] == 'Y' ? AnswerToEachAccidentQuestion.YES :
                                        accidentQuestionString[4] == 'N' ? AnswerToEachAccidentQuestion.NO :
                                            (accidentQuestionString[4] == 'U' ? AnswerToEachAccidentQuestion.UNKNOWN : AnswerToEachAccidentQuestion.NOT_ANSWERED));

            // Vehicle Modifications
            questions.VehicleModifications = (accidentQuestionString[5] == 'Y' ? AnswerToEachAccidentQuestion.YES :
                                        accidentQuestionString[5] == 'N' ? AnswerToEachAccidentQuestion.NO :
                                            (accidentQuestionString[5] == 'U' ? AnswerToEachAccidentQuestion.UNKNOWN : AnswerToEachAccidentQuestion.NOT_ANSWERED));

            // Protruding Attachment
            questions.ProtrudingAttachment = (accidentQuestionString[7] == 'Y' ? AnswerToEachAccidentQuestion.YES :
                                        accidentQuestionString[7] == 'N' ? AnswerToEachAccidentQuestion.NO :
                                            (accidentQuestionString[7] == 'U' ? AnswerToEachAccidentQuestion.UNKNOWN : AnswerToEachAccidentQuestion.NOT_ANSWERED));
        }

        /// <summary>
        /// Parses the ToString form by item position in the comma-separated list, not by the number
        /// before each colon: the 2nd, 5th, 6th and 8th items feed the four answers, and only the
        /// last character of each item counts. Example: 1:U,2:N,3:U,4:U,5:?,6:Y,7:U,8:U gives
        /// Sideswipe NO, MissingBumper NOT_ANSWERED, VehicleModifications YES and
        /// ProtrudingAttachment UNKNOWN.
        /// </summary>
        public static void TryParseAccidentQuestionString(this AccidentQuestionAnswers questions, string accidentQuestionString)
        {
            Framework.Asserter.AssertIsNotNull("accidentQuestionString", accidentQuestionString);

            // Resetting first means that an answer whose item is absent, as in a list of fewer
            // than eight items, ends NOT_ANSWERED rather than keeping its earlier value.
            questions.Sideswipe = AnswerToEachAccidentQuestion.NOT_ANSWERED;
            questions.MissingBumper = AnswerToEachAccidentQuestion.NOT_ANSWERED;
            questions.VehicleModifications = AnswerToEachAccidentQuestion.NOT_ANSWERED;
            questions.ProtrudingAttachment = AnswerToEachAccidentQuestion.NOT_ANSWERED;

            var questionIndex = 0;
            string answer;
            foreach (var question in accidentQuestionString.Split(','))
            {
                // An empty item, such as the single item Split returns for an empty input, makes
                // Substring throw ArgumentOutOfRangeException because the start index is -1.
                answer = question.Substring(question.Length - 1, 1);
                // Incremented before the switch so the first item counts as question 1; items past
                // the eighth match no case and are ignored.
                questionIndex++;

                switch (questionIndex)
                {
                    case 2:
                        // Sideswipe
                        switch (answer)
                        {
                            case "Y":
                                questions.Sideswipe = AnswerToEachAccidentQuestion.YES;
                                break;
                            case "N":
                                questions.Sideswipe = AnswerToEachAccidentQuestion.NO;
                                break;
                            case "U":
                                questions.Sideswipe = AnswerToEachAccidentQuestion.UNKNOWN;
                                break;
                            // A ? or any other last character means NOT_ANSWERED, so parsing
                            // ToString output restores NOT_ANSWERED exactly.
                            default:
                                questions.Sideswipe = AnswerToEachAccidentQuestion.NOT_ANSWERED;
                                break;
                        }
                        break;
                    case 5:
                        // Missing Bumper
                        switch (answer)
                        {
                            case "Y":
                                questions.MissingBumper = AnswerToEachAccidentQuestion.YES;
                                break;
                            case "N":
                                questions.MissingBumper = AnswerToEachAccidentQuestion.NO;
                                break;
                            case "U":
                                questions.MissingBumper = AnswerToEachAccidentQuestion.UNKNOWN;
                                break;
                            default:
                                questions.MissingBumper = AnswerToEachAccidentQuestion.NOT_ANSWERED;
                                break;
                        }
                        break;
                    case 6:
                        // Vehicle Modifications
                        switch (answer)
                        {
                            case "Y":
                                questions.VehicleModifications = AnswerToEachAccidentQuestion.YES;
                                break;
                            case "N":
                                questions.VehicleModifications = AnswerToEachAccidentQuestion.NO;
                                break;
                            case "U":
                                questions.VehicleModifications = AnswerToEachAccidentQuestion.UNKNOWN;
                                break;
                            default:
                                questions.VehicleModifications = AnswerToEachAccidentQuestion.NOT_ANSWERED;
                                break;
                        }
                        break;
                    case 8:
                        // Protruding Attachment
                        switch (answer)
                        {
                            case "Y":
                                questions.ProtrudingAttachment = AnswerToEachAccidentQuestion.YES;
                                break;
                            case "N":
                                questions.ProtrudingAttachment = AnswerToEachAccidentQuestion.NO;
                                break;
                            case "U":
                                questions.ProtrudingAttachment = AnswerToEachAccidentQuestion.UNKNOWN;
                                break;
                            default:
                                questions.ProtrudingAttachment = AnswerToEachAccidentQuestion.NOT_ANSWERED;
                                break;
                        }
                        break;
                }
            }
        }
    }
}
