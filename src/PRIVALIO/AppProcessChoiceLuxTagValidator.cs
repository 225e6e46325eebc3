/*
 * Checks one entity's fund-choice answers and returns a FluentValidation result listing each field
 * that is required but blank or of invalid length. The single method first reads every flag and
 * text value it might need from the entity through JsonHelpers.GetValue, keyed by JSON field name,
 * and only then runs the checks. A fund's text value is required only when three flags are all
 * true: COFIsExternal, the flag of the fund's group, and the flag of that numbered fund. The
 * conditional checks cover the diversified, equities, monetary, bonds and alternative groups, and
 * two strategy fields are required on every call. Failures pile up in a local list without
 * stopping early and are wrapped in one ValidationResult at the end.
 */
namespace TagValidators.TagBasedValidators.PRIVALIO
{
    using Selise.Ecap.TagValidator;
    using TagValidators.MigratedFromWorkflow;


    /// <summary>
    ///  Validator class for validating AppProcessChoiceLux instances.
    /// </summary>
    public class AppProcessChoiceLuxTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// Migrated validator method that validates the entity.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Selise.Ecap.Entity.EntityBase entity)
        {
            // Collects every failure found during this call. It starts empty, each check only
            // appends to it, and nothing returns early, so one call can report many fields at
            // once. The entries keep the order in which the checks below run. An empty list at the
            // end yields a result with no errors. Up to 79 entries are possible: 77 from the
            // conditional fund checks and 2 from the unconditional strategy checks.
            var failures = new System.Collections.Generic.List<FluentValidation.Results.ValidationFailure>();
            // ch_PChoiceITFunds holds the COFIsExternal flag, not a flag whose key matches the
            // local name. It is the first operand of every conditional fund check below. When it
            // is false, all 77 of those checks are skipped whatever the group and slot flags say.
            // Only the two strategy checks at the end still apply.
            var ch_PChoiceITFunds = JsonHelpers.GetValue<bool>(entity, "COFIsExternal");
            // ch_PChoiceDiversifiedFunds holds COFIsDiversified, the group gate for the nineteen
            // diversified slots. When it is false, no diversified value is required, even for
            // slots whose own flag is true.
            var ch_PChoiceDiversifiedFunds = JsonHelpers.GetValue<bool>(entity, "COFIsDiversified");
            // Each numbered slot is read as a pair: a bool flag PChoiceDiversifiedFundN and a text
            // value PChoiceDiversifiedFundValueN with the same number. The pairing exists only
            // through the matching suffix. If one key of a pair is renamed, the other key and the
            // property name in that slot's failure must be renamed with it.
            var ch_PChoiceDiversifiedFund1 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund1");
            // The text value of slot 1. A null string and an empty string both count as missing in
            // the check below. Any other string is passed to ValidatorHelpers.IsTextLengthValid.
            var tb_PChoiceDiversifiedFund1 = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue1");
            var ch_PChoiceDiversifiedFund2 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund2");
            var tb_PChoiceDiversifiedFund2 = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue2");
            var ch_PChoiceDiversifiedFund3 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund3");
            var tb_PChoiceDiversifiedFund3 = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue3");
            var ch_PChoiceDiversifiedFund4 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund4");
            var tb_PChoiceDiversifiedFund4 = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue4");
            var ch_PChoiceDiversifiedFund5 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund5");
            var tb_PChoiceDiversifiedFund5 = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue5");
            var ch_PChoiceDiversifiedFund6 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund6");
            var tb_PChoiceDiversifiedFund6 = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue6");
            var ch_PChoiceDiversifiedFund7 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund7");
            var tb_PChoiceDiversifiedFund7 = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue7");
            var ch_PChoiceDiversifiedFund8 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund8");
            var tb_PChoiceDiversifiedFund8 = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue8");
            var ch_PChoiceDiversifiedFund9 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund9");
            var tb_PChoiceDiversifiedFund9 = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue9");
            // Slots 10 to 19 follow the same key pattern as slots 1 to 9. The numbers run without
            // gaps, and the check blocks further down cover every slot read here.
            var ch_PChoiceDiversifiedFund10 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund10");
            var tb_PChoiceDiversifiedFund10 = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue10");
            var ch_PChoiceDiversifiedFund11 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund11");
            var tb_PChoiceDiversifiedFund11 = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue11");
            var ch_PChoiceDiversifiedFund12 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund12");
            var tb_PChoiceDiversifiedFund12 = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue12");
            var ch_PChoiceDiversifiedFund13 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund13");
            var tb_PChoiceDiversifiedFund13 = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue13");
            var ch_PChoiceDiversifiedFund14 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund14");
            var tb_PChoiceDiversifiedFund14 = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue14");
            var ch_PChoiceDiversifiedFund15 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund15");
            var tb_PChoiceDiversifiedFund15 = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue15");
            var ch_PChoiceDiversifiedFund16 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund16");
            var tb_PChoiceDiversifiedFund16 = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue16");
            var ch_PChoiceDiversifiedFund17 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund17");
            var tb_PChoiceDiversifiedFund17 = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue17");
            var ch_PChoiceDiversifiedFund18 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund18");
            var tb_PChoiceDiversifiedFund18 = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue18");
            var ch_PChoiceDiversifiedFund19 = JsonHelpers.GetValue<bool>(entity, "PChoiceDiversifiedFund19");
            var tb_PChoiceDiversifiedFund19 = JsonHelpers.GetValue<string>(entity, "PChoiceDiversifiedFundValue19");
            // ch_PChoiceEquitiesFunds holds COFIsEquities, the group gate for the forty-one equity
            // slots read below. It is separate from the diversified gate, so either group can be
            // required while the other is off.
            var ch_PChoiceEquitiesFunds = JsonHelpers.GetValue<bool>(entity, "COFIsEquities");
            // Equity slot pairs follow the same pattern: the flag PChoiceEquitiesFundN and the
            // value PChoiceEquitiesFundValueN, numbered 1 through 41 without gaps.
            var ch_PChoiceEquitiesFund1 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund1");
            var tb_PChoiceEquitiesFund1 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue1");
            var ch_PChoiceEquitiesFund2 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund2");
            var tb_PChoiceEquitiesFund2 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue2");
            var ch_PChoiceEquitiesFund3 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund3");
            var tb_PChoiceEquitiesFund3 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue3");
            var ch_PChoiceEquitiesFund4 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund4");
            var tb_PChoiceEquitiesFund4 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue4");
            var ch_PChoiceEquitiesFund5 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund5");
            var tb_PChoiceEquitiesFund5 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue5");
            var ch_PChoiceEquitiesFund6 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund6");
            var tb_PChoiceEquitiesFund6 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue6");
            var ch_PChoiceEquitiesFund7 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund7");
            var tb_PChoiceEquitiesFund7 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue7");
            var ch_PChoiceEquitiesFund8 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund8");
            var tb_PChoiceEquitiesFund8 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue8");
            var ch_PChoiceEquitiesFund9 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund9");
            var tb_PChoiceEquitiesFund9 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue9");
            var ch_PChoiceEquitiesFund10 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund10");
            var tb_PChoiceEquitiesFund10 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue10");
            var ch_PChoiceEquitiesFund11 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund11");
            var tb_PChoiceEquitiesFund11 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue11");
            var ch_PChoiceEquitiesFund12 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund12");
            var tb_PChoiceEquitiesFund12 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue12");
            var ch_PChoiceEquitiesFund13 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund13");
            var tb_PChoiceEquitiesFund13 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue13");
            var ch_PChoiceEquitiesFund14 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund14");
            var tb_PChoiceEquitiesFund14 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue14");
            var ch_PChoiceEquitiesFund15 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund15");
            var tb_PChoiceEquitiesFund15 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue15");
            var ch_PChoiceEquitiesFund16 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund16");
            var tb_PChoiceEquitiesFund16 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue16");
            var ch_PChoiceEquitiesFund17 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund17");
            var tb_PChoiceEquitiesFund17 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue17");
            var ch_PChoiceEquitiesFund18 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund18");
            var tb_PChoiceEquitiesFund18 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue18");
            var ch_PChoiceEquitiesFund19 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund19");
            var tb_PChoiceEquitiesFund19 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue19");
            var ch_PChoiceEquitiesFund20 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund20");
            var tb_PChoiceEquitiesFund20 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue20");
            var ch_PChoiceEquitiesFund21 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund21");
            var tb_PChoiceEquitiesFund21 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue21");
            var ch_PChoiceEquitiesFund22 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund22");
            var tb_PChoiceEquitiesFund22 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue22");
            var ch_PChoiceEquitiesFund23 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund23");
            var tb_PChoiceEquitiesFund23 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue23");
            var ch_PChoiceEquitiesFund24 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund24");
            var tb_PChoiceEquitiesFund24 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue24");
            var ch_PChoiceEquitiesFund25 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund25");
            var tb_PChoiceEquitiesFund25 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue25");
            var ch_PChoiceEquitiesFund26 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund26");
            var tb_PChoiceEquitiesFund26 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue26");
            var ch_PChoiceEquitiesFund27 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund27");
            var tb_PChoiceEquitiesFund27 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue27");
            var ch_PChoiceEquitiesFund28 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund28");
            var tb_PChoiceEquitiesFund28 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue28");
            var ch_PChoiceEquitiesFund29 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund29");
            var tb_PChoiceEquitiesFund29 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue29");
            var ch_PChoiceEquitiesFund30 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund30");
            var tb_PChoiceEquitiesFund30 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue30");
            var ch_PChoiceEquitiesFund31 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund31");
            var tb_PChoiceEquitiesFund31 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue31");
            var ch_PChoiceEquitiesFund32 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund32");
            var tb_PChoiceEquitiesFund32 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue32");
            var ch_PChoiceEquitiesFund33 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund33");
            var tb_PChoiceEquitiesFund33 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue33");
            var ch_PChoiceEquitiesFund34 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund34");
            var tb_PChoiceEquitiesFund34 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue34");
            var ch_PChoiceEquitiesFund35 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund35");
            var tb_PChoiceEquitiesFund35 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue35");
            var ch_PChoiceEquitiesFund36 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund36");
            var tb_PChoiceEquitiesFund36 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue36");
            var ch_PChoiceEquitiesFund37 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund37");
            var tb_PChoiceEquitiesFund37 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue37");
            var ch_PChoiceEquitiesFund38 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund38");
            var tb_PChoiceEquitiesFund38 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue38");
            var ch_PChoiceEquitiesFund39 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund39");
            var tb_PChoiceEquitiesFund39 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue39");
            var ch_PChoiceEquitiesFund40 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund40");
            var tb_PChoiceEquitiesFund40 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue40");
            var ch_PChoiceEquitiesFund41 = JsonHelpers.GetValue<bool>(entity, "PChoiceEquitiesFund41");
            var tb_PChoiceEquitiesFund41 = JsonHelpers.GetValue<string>(entity, "PChoiceEquitiesFundValue41");
            // ch_PChoiceMonetaryFunds holds COFIsMonetary, the group gate for three monetary
            // slots, PChoiceMonetaryFund1 to 3, with their values.
            var ch_PChoiceMonetaryFunds = JsonHelpers.GetValue<bool>(entity, "COFIsMonetary");
            var ch_PChoiceMonetaryFund1 = JsonHelpers.GetValue<bool>(entity, "PChoiceMonetaryFund1");
            var tb_PChoiceMonetaryFund1 = JsonHelpers.GetValue<string>(entity, "PChoiceMonetaryFundValue1");
            var ch_PChoiceMonetaryFund2 = JsonHelpers.GetValue<bool>(entity, "PChoiceMonetaryFund2");
            var tb_PChoiceMonetaryFund2 = JsonHelpers.GetValue<string>(entity, "PChoiceMonetaryFundValue2");
            var ch_PChoiceMonetaryFund3 = JsonHelpers.GetValue<bool>(entity, "PChoiceMonetaryFund3");
            var tb_PChoiceMonetaryFund3 = JsonHelpers.GetValue<string>(entity, "PChoiceMonetaryFundValue3");
            // ch_PChoiceBondsFunds holds COFIsBonds, the group gate for twelve bond slots numbered
            // 1 through 12.
            var ch_PChoiceBondsFunds = JsonHelpers.GetValue<bool>(entity, "COFIsBonds");
            var ch_PChoiceBondsFund1 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund1");
            var tb_PChoiceBondsFund1 = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue1");
            var ch_PChoiceBondsFund2 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund2");
            var tb_PChoiceBondsFund2 = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue2");
            var ch_PChoiceBondsFund3 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund3");
            var tb_PChoiceBondsFund3 = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue3");
            var ch_PChoiceBondsFund4 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund4");
            var tb_PChoiceBondsFund4 = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue4");
            var ch_PChoiceBondsFund5 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund5");
            var tb_PChoiceBondsFund5 = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue5");
            var ch_PChoiceBondsFund6 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund6");
            var tb_PChoiceBondsFund6 = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue6");
            var ch_PChoiceBondsFund7 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund7");
            var tb_PChoiceBondsFund7 = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue7");
            var ch_PChoiceBondsFund8 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund8");
            var tb_PChoiceBondsFund8 = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue8");
            var ch_PChoiceBondsFund9 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund9");
            var tb_PChoiceBondsFund9 = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue9");
            var ch_PChoiceBondsFund10 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund10");
            var tb_PChoiceBondsFund10 = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue10");
            var ch_PChoiceBondsFund11 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund11");
            var tb_PChoiceBondsFund11 = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue11");
            var ch_PChoiceBondsFund12 = JsonHelpers.GetValue<bool>(entity, "PChoiceBondsFund12");
            var tb_PChoiceBondsFund12 = JsonHelpers.GetValue<string>(entity, "PChoiceBondsFundValue12");
            // ch_PChoiceAlternativeFunds holds COFIsAlternative, the group gate for two
            // alternative slots. It is the last group whose gate key uses the COF prefix, and the
            // last group that the checks below test.
            var ch_PChoiceAlternativeFunds = JsonHelpers.GetValue<bool>(entity, "COFIsAlternative");
            var ch_PChoiceAlternativeFund1 = JsonHelpers.GetValue<bool>(entity, "PChoiceAlternativeFund1");
            var tb_PChoiceAlternativeFund1 = JsonHelpers.GetValue<string>(entity, "PChoiceAlternativeFundValue1");
            var ch_PChoiceAlternativeFund2 = JsonHelpers.GetValue<bool>(entity, "PChoiceAlternativeFund2");
            var tb_PChoiceAlternativeFund2 = JsonHelpers.GetValue<string>(entity, "PChoiceAlternativeFundValue2");
            // From here on the JSON keys drop the PChoice prefix that the local names still carry.
            // This group's flag is read from FixedInterestGlobal and its slots from
            // FixedInterestGlobalFundN and FixedInterestGlobalFundValueN. To trace a field, search
            // by the quoted key rather than by the local name.
            var ch_PChoiceFixedInterestGlobalFunds = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobal");
            var ch_PChoiceFixedInterestGlobalFund1 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund1");
            var tb_PChoiceFixedInterestGlobalFund1 = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue1");
            var ch_PChoiceFixedInterestGlobalFund2 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund2");
            var tb_PChoiceFixedInterestGlobalFund2 = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue2");
            var ch_PChoiceFixedInterestGlobalFund3 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund3");
            var tb_PChoiceFixedInterestGlobalFund3 = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue3");
            var ch_PChoiceFixedInterestGlobalFund4 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund4");
            var tb_PChoiceFixedInterestGlobalFund4 = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue4");
            var ch_PChoiceFixedInterestGlobalFund5 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund5");
            var tb_PChoiceFixedInterestGlobalFund5 = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue5");
            var ch_PChoiceFixedInterestGlobalFund6 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund6");
            var tb_PChoiceFixedInterestGlobalFund6 = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue6");
            var ch_PChoiceFixedInterestGlobalFund7 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund7");
            var tb_PChoiceFixedInterestGlobalFund7 = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue7");
            var ch_PChoiceFixedInterestGlobalFund8 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund8");
            var tb_PChoiceFixedInterestGlobalFund8 = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue8");
            var ch_PChoiceFixedInterestGlobalFund9 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund9");
            var tb_PChoiceFixedInterestGlobalFund9 = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue9");
            var ch_PChoiceFixedInterestGlobalFund10 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund10");
            var tb_PChoiceFixedInterestGlobalFund10 = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue10");
            var ch_PChoiceFixedInterestGlobalFund11 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund11");
            var tb_PChoiceFixedInterestGlobalFund11 = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue11");
            var ch_PChoiceFixedInterestGlobalFund12 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund12");
            var tb_PChoiceFixedInterestGlobalFund12 = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue12");
            var ch_PChoiceFixedInterestGlobalFund13 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund13");
            var tb_PChoiceFixedInterestGlobalFund13 = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue13");
            var ch_PChoiceFixedInterestGlobalFund14 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund14");
            var tb_PChoiceFixedInterestGlobalFund14 = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue14");
            var ch_PChoiceFixedInterestGlobalFund15 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund15");
            var tb_PChoiceFixedInterestGlobalFund15 = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue15");
            var ch_PChoiceFixedInterestGlobalFund16 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund16");
            var tb_PChoiceFixedInterestGlobalFund16 = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue16");
            var ch_PChoiceFixedInterestGlobalFund17 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund17");
            var tb_PChoiceFixedInterestGlobalFund17 = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue17");
            var ch_PChoiceFixedInterestGlobalFund18 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund18");
            var tb_PChoiceFixedInterestGlobalFund18 = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue18");
            var ch_PChoiceFixedInterestGlobalFund19 = JsonHelpers.GetValue<bool>(entity, "FixedInterestGlobalFund19");
            var tb_PChoiceFixedInterestGlobalFund19 = JsonHelpers.GetValue<string>(entity, "FixedInterestGlobalFundValue19");
            // The FixedInterestUK gate and its six slot pairs are read with the same
            // flag-plus-value pattern, keyed without any prefix.
            var ch_PChoiceFixedInterestUKFunds = JsonHelpers.GetValue<bool>(entity, "FixedInterestUK");
            var ch_PChoiceFixedInterestUKFund1 = JsonHelpers.GetValue<bool>(entity, "FixedInterestUKFund1");
            var tb_PChoiceFixedInterestUKFund1 = JsonHelpers.GetValue<string>(entity, "FixedInterestUKFundValue1");
            var ch_PChoiceFixedInterestUKFund2 = JsonHelpers.GetValue<bool>(entity, "FixedInterestUKFund2");
            var tb_PChoiceFixedInterestUKFund2 = JsonHelpers.GetValue<string>(entity, "FixedInterestUKFundValue2");
            var ch_PChoiceFixedInterestUKFund3 = JsonHelpers.GetValue<bool>(entity, "FixedInterestUKFund3");
            var tb_PChoiceFixedInterestUKFund3 = JsonHelpers.GetValue<string>(entity, "FixedInterestUKFundValue3");
            var ch_PChoiceFixedInterestUKFund4 = JsonHelpers.GetValue<bool>(entity, "FixedInterestUKFund4");
            var tb_PChoiceFixedInterestUKFund4 = JsonHelpers.GetValue<string>(entity, "FixedInterestUKFundValue4");
            var ch_PChoiceFixedInterestUKFund5 = JsonHelpers.GetValue<bool>(entity, "FixedInterestUKFund5");
            var tb_PChoiceFixedInterestUKFund5 = JsonHelpers.GetValue<string>(entity, "FixedInterestUKFundValue5");
            var ch_PChoiceFixedInterestUKFund6 = JsonHelpers.GetValue<bool>(entity, "FixedInterestUKFund6");
            var tb_PChoiceFixedInterestUKFund6 = JsonHelpers.GetValue<string>(entity, "FixedInterestUKFundValue6");
            // The MixedAssets gate and its nine slot pairs, numbered 1 through 9, are read the
            // same way.
            var ch_PChoiceMixedAssetsFunds = JsonHelpers.GetValue<bool>(entity, "MixedAssets");
            var ch_PChoiceMixedAssetsFund1 = JsonHelpers.GetValue<bool>(entity, "MixedAssetsFund1");
            var tb_PChoiceMixedAssetsFund1 = JsonHelpers.GetValue<string>(entity, "MixedAssetsFundValue1");
            var ch_PChoiceMixedAssetsFund2 = JsonHelpers.GetValue<bool>(entity, "MixedAssetsFund2");
            var tb_PChoiceMixedAssetsFund2 = JsonHelpers.GetValue<string>(entity, "MixedAssetsFundValue2");
            var ch_PChoiceMixedAssetsFund3 = JsonHelpers.GetValue<bool>(entity, "MixedAssetsFund3");
            var tb_PChoiceMixedAssetsFund3 = JsonHelpers.GetValue<string>(entity, "MixedAssetsFundValue3");
            var ch_PChoiceMixedAssetsFund4 = JsonHelpers.GetValue<bool>(entity, "MixedAssetsFund4");
            var tb_PChoiceMixedAssetsFund4 = JsonHelpers.GetValue<string>(entity, "MixedAssetsFundValue4");
            var ch_PChoiceMixedAssetsFund5 = JsonHelpers.GetValue<bool>(entity, "MixedAssetsFund5");
            var tb_PChoiceMixedAssetsFund5 = JsonHelpers.GetValue<string>(entity, "MixedAssetsFundValue5");
            var ch_PChoiceMixedAssetsFund6 = JsonHelpers.GetValue<bool>(entity, "MixedAssetsFund6");
            var tb_PChoiceMixedAssetsFund6 = JsonHelpers.GetValue<string>(entity, "MixedAssetsFundValue6");
            var ch_PChoiceMixedAssetsFund7 = JsonHelpers.GetValue<bool>(entity, "MixedAssetsFund7");
            var tb_PChoiceMixedAssetsFund7 = JsonHelpers.GetValue<string>(entity, "MixedAssetsFundValue7");
            var ch_PChoiceMixedAssetsFund8 = JsonHelpers.GetValue<bool>(entity, "MixedAssetsFund8");
            var tb_PChoiceMixedAssetsFund8 = JsonHelpers.GetValue<string>(entity, "MixedAssetsFundValue8");
            var ch_PChoiceMixedAssetsFund9 = JsonHelpers.GetValue<bool>(entity, "MixedAssetsFund9");
            var tb_PChoiceMixedAssetsFund9 = JsonHelpers.GetValue<string>(entity, "MixedAssetsFundValue9");
            // The MoneyMarket gate and its three slot pairs. Its keys are distinct from the
            // COFIsMonetary group read earlier, so the two are separate entries in the entity.
            var ch_PChoiceMoneyMarketFunds = JsonHelpers.GetValue<bool>(entity, "MoneyMarket");
            var ch_PChoiceMoneyMarketFund1 = JsonHelpers.GetValue<bool>(entity, "MoneyMarketFund1");
            var tb_PChoiceMoneyMarketFund1 = JsonHelpers.GetValue<string>(entity, "MoneyMarketFundValue1");
            var ch_PChoiceMoneyMarketFund2 = JsonHelpers.GetValue<bool>(entity, "MoneyMarketFund2");
            var tb_PChoiceMoneyMarketFund2 = JsonHelpers.GetValue<string>(entity, "MoneyMarketFundValue2");
            var ch_PChoiceMoneyMarketFund3 = JsonHelpers.GetValue<bool>(entity, "MoneyMarketFund3");
            var tb_PChoiceMoneyMarketFund3 = JsonHelpers.GetValue<string>(entity, "MoneyMarketFundValue3");
            // The EquitiesBric gate and two slot pairs open a run of equity subgroups. Each
            // subgroup has its own gate key, separate from the COFIsEquities gate of the main
            // equity group.
            var ch_PChoiceEquitiesBricFunds = JsonHelpers.GetValue<bool>(entity, "EquitiesBric");
            var ch_PChoiceEquitiesBricFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesBricFund1");
            var tb_PChoiceEquitiesBricFund1 = JsonHelpers.GetValue<string>(entity, "EquitiesBricFundValue1");
            var ch_PChoiceEquitiesBricFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesBricFund2");
            var tb_PChoiceEquitiesBricFund2 = JsonHelpers.GetValue<string>(entity, "EquitiesBricFundValue2");
            // The EquitiesEmergingEurope gate and two slot pairs.
            var ch_PChoiceEquitiesEmergingEuropeFunds = JsonHelpers.GetValue<bool>(entity, "EquitiesEmergingEurope");
            var ch_PChoiceEquitiesEmergingEuropeFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesEmergingEuropeFund1");
            var tb_PChoiceEquitiesEmergingEuropeFund1 = JsonHelpers.GetValue<string>(entity, "EquitiesEmergingEuropeFundValue1");
            var ch_PChoiceEquitiesEmergingEuropeFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesEmergingEuropeFund2");
            var tb_PChoiceEquitiesEmergingEuropeFund2 = JsonHelpers.GetValue<string>(entity, "EquitiesEmergingEuropeFundValue2");
            // The EquitiesEmergingGlobal gate and six slot pairs.
            var ch_PChoiceEquitiesEmergingGlobalFunds = JsonHelpers.GetValue<bool>(entity, "EquitiesEmergingGlobal");
            var ch_PChoiceEquitiesEmergingGlobalFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesEmergingGlobalFund1");
            var tb_PChoiceEquitiesEmergingGlobalFund1 = JsonHelpers.GetValue<string>(entity, "EquitiesEmergingGlobalFundValue1");
            var ch_PChoiceEquitiesEmergingGlobalFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesEmergingGlobalFund2");
            var tb_PChoiceEquitiesEmergingGlobalFund2 = JsonHelpers.GetValue<string>(entity, "EquitiesEmergingGlobalFundValue2");
            var ch_PChoiceEquitiesEmergingGlobalFund3 = JsonHelpers.GetValue<bool>(entity, "EquitiesEmergingGlobalFund3");
            var tb_PChoiceEquitiesEmergingGlobalFund3 = JsonHelpers.GetValue<string>(entity, "EquitiesEmergingGlobalFundValue3");
            var ch_PChoiceEquitiesEmergingGlobalFund4 = JsonHelpers.GetValue<bool>(entity, "EquitiesEmergingGlobalFund4");
            var tb_PChoiceEquitiesEmergingGlobalFund4 = JsonHelpers.GetValue<string>(entity, "EquitiesEmergingGlobalFundValue4");
            var ch_PChoiceEquitiesEmergingGlobalFund5 = JsonHelpers.GetValue<bool>(entity, "EquitiesEmergingGlobalFund5");
            var tb_PChoiceEquitiesEmergingGlobalFund5 = JsonHelpers.GetValue<string>(entity, "EquitiesEmergingGlobalFundValue5");
            var ch_PChoiceEquitiesEmergingGlobalFund6 = JsonHelpers.GetValue<bool>(entity, "EquitiesEmergingGlobalFund6");
            var tb_PChoiceEquitiesEmergingGlobalFund6 = JsonHelpers.GetValue<string>(entity, "EquitiesEmergingGlobalFundValue6");
            // The EquitiesEnergy gate and four slot pairs.
            var ch_PChoiceEquitiesEnergyFunds = JsonHelpers.GetValue<bool>(entity, "EquitiesEnergy");
            var ch_PChoiceEquitiesEnergyFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesEnergyFund1");
            var tb_PChoiceEquitiesEnergyFund1 = JsonHelpers.GetValue<string>(entity, "EquitiesEnergyFundValue1");
            var ch_PChoiceEquitiesEnergyFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesEnergyFund2");
            var tb_PChoiceEquitiesEnergyFund2 = JsonHelpers.GetValue<string>(entity, "EquitiesEnergyFundValue2");
            var ch_PChoiceEquitiesEnergyFund3 = JsonHelpers.GetValue<bool>(entity, "EquitiesEnergyFund3");
            var tb_PChoiceEquitiesEnergyFund3 = JsonHelpers.GetValue<string>(entity, "EquitiesEnergyFundValue3");
            var ch_PChoiceEquitiesEnergyFund4 = JsonHelpers.GetValue<bool>(entity, "EquitiesEnergyFund4");
            var tb_PChoiceEquitiesEnergyFund4 = JsonHelpers.GetValue<string>(entity, "EquitiesEnergyFundValue4");
            // The EquitiesEurope gate and fifteen slot pairs, numbered 1 through 15.
            var ch_PChoiceEquitiesEuropeFunds = JsonHelpers.GetValue<bool>(entity, "EquitiesEurope");
            var ch_PChoiceEquitiesEuropeFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund1");
            var tb_PChoiceEquitiesEuropeFund1 = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue1");
            var ch_PChoiceEquitiesEuropeFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund2");
            var tb_PChoiceEquitiesEuropeFund2 = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue2");
            var ch_PChoiceEquitiesEuropeFund3 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund3");
            var tb_PChoiceEquitiesEuropeFund3 = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue3");
            var ch_PChoiceEquitiesEuropeFund4 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund4");
            var tb_PChoiceEquitiesEuropeFund4 = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue4");
            var ch_PChoiceEquitiesEuropeFund5 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund5");
            var tb_PChoiceEquitiesEuropeFund5 = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue5");
            var ch_PChoiceEquitiesEuropeFund6 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund6");
            var tb_PChoiceEquitiesEuropeFund6 = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue6");
            var ch_PChoiceEquitiesEuropeFund7 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund7");
            var tb_PChoiceEquitiesEuropeFund7 = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue7");
            var ch_PChoiceEquitiesEuropeFund8 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund8");
            var tb_PChoiceEquitiesEuropeFund8 = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue8");
            var ch_PChoiceEquitiesEuropeFund9 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund9");
            var tb_PChoiceEquitiesEuropeFund9 = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue9");
            var ch_PChoiceEquitiesEuropeFund10 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund10");
            var tb_PChoiceEquitiesEuropeFund10 = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue10");
            var ch_PChoiceEquitiesEuropeFund11 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund11");
            var tb_PChoiceEquitiesEuropeFund11 = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue11");
            var ch_PChoiceEquitiesEuropeFund12 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund12");
            var tb_PChoiceEquitiesEuropeFund12 = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue12");
            var ch_PChoiceEquitiesEuropeFund13 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund13");
            var tb_PChoiceEquitiesEuropeFund13 = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue13");
            var ch_PChoiceEquitiesEuropeFund14 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund14");
            var tb_PChoiceEquitiesEuropeFund14 = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue14");
            var ch_PChoiceEquitiesEuropeFund15 = JsonHelpers.GetValue<bool>(entity, "EquitiesEuropeFund15");
            var tb_PChoiceEquitiesEuropeFund15 = JsonHelpers.GetValue<string>(entity, "EquitiesEuropeFundValue15");
            // The EquitiesGlobal gate and twelve slot pairs.
            var ch_PChoiceEquitiesGlobalFunds = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobal");
            var ch_PChoiceEquitiesGlobalFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund1");
            var tb_PChoiceEquitiesGlobalFund1 = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue1");
            var ch_PChoiceEquitiesGlobalFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund2");
            var tb_PChoiceEquitiesGlobalFund2 = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue2");
            var ch_PChoiceEquitiesGlobalFund3 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund3");
            var tb_PChoiceEquitiesGlobalFund3 = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue3");
            var ch_PChoiceEquitiesGlobalFund4 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund4");
            var tb_PChoiceEquitiesGlobalFund4 = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue4");
            var ch_PChoiceEquitiesGlobalFund5 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund5");
            var tb_PChoiceEquitiesGlobalFund5 = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue5");
            var ch_PChoiceEquitiesGlobalFund6 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund6");
            var tb_PChoiceEquitiesGlobalFund6 = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue6");
            var ch_PChoiceEquitiesGlobalFund7 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund7");
            var tb_PChoiceEquitiesGlobalFund7 = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue7");
            var ch_PChoiceEquitiesGlobalFund8 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund8");
            var tb_PChoiceEquitiesGlobalFund8 = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue8");
            var ch_PChoiceEquitiesGlobalFund9 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund9");
            var tb_PChoiceEquitiesGlobalFund9 = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue9");
            var ch_PChoiceEquitiesGlobalFund10 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund10");
            var tb_PChoiceEquitiesGlobalFund10 = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue10");
            var ch_PChoiceEquitiesGlobalFund11 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund11");
            var tb_PChoiceEquitiesGlobalFund11 = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue11");
            var ch_PChoiceEquitiesGlobalFund12 = JsonHelpers.GetValue<bool>(entity, "EquitiesGlobalFund12");
            var tb_PChoiceEquitiesGlobalFund12 = JsonHelpers.GetValue<string>(entity, "EquitiesGlobalFundValue12");
            // The EquitiesHealth gate and three slot pairs.
            var ch_PChoiceEquitiesHealthFunds = JsonHelpers.GetValue<bool>(entity, "EquitiesHealth");
            var ch_PChoiceEquitiesHealthFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesHealthFund1");
            var tb_PChoiceEquitiesHealthFund1 = JsonHelpers.GetValue<string>(entity, "EquitiesHealthFundValue1");
            var ch_PChoiceEquitiesHealthFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesHealthFund2");
            var tb_PChoiceEquitiesHealthFund2 = JsonHelpers.GetValue<string>(entity, "EquitiesHealthFundValue2");
            var ch_PChoiceEquitiesHealthFund3 = JsonHelpers.GetValue<bool>(entity, "EquitiesHealthFund3");
            var tb_PChoiceEquitiesHealthFund3 = JsonHelpers.GetValue<string>(entity, "EquitiesHealthFundValue3");
            // The EquitiesHongKongChina gate and two slot pairs.
            var ch_PChoiceEquitiesHongKongChinaFunds = JsonHelpers.GetValue<bool>(entity, "EquitiesHongKongChina");
            var ch_PChoiceEquitiesHongKongChinaFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesHongKongChinaFund1");
            var tb_PChoiceEquitiesHongKongChinaFund1 = JsonHelpers.GetValue<string>(entity, "EquitiesHongKongChinaFundValue1");
            var ch_PChoiceEquitiesHongKongChinaFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesHongKongChinaFund2");
            var tb_PChoiceEquitiesHongKongChinaFund2 = JsonHelpers.GetValue<string>(entity, "EquitiesHongKongChinaFundValue2");
            // The EquitiesIndia gate has a single slot pair, the smallest group in the entity.
            var ch_PChoiceEquitiesIndiaFunds = JsonHelpers.GetValue<bool>(entity, "EquitiesIndia");
            var ch_PChoiceEquitiesIndiaFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesIndiaFund1");
            var tb_PChoiceEquitiesIndiaFund1 = JsonHelpers.GetValue<string>(entity, "EquitiesIndiaFundValue1");
            // The EquitiesJapan gate and six slot pairs.
            var ch_PChoiceEquitiesJapanFunds = JsonHelpers.GetValue<bool>(entity, "EquitiesJapan");
            var ch_PChoiceEquitiesJapanFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesJapanFund1");
            var tb_PChoiceEquitiesJapanFund1 = JsonHelpers.GetValue<string>(entity, "EquitiesJapanFundValue1");
            var ch_PChoiceEquitiesJapanFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesJapanFund2");
            var tb_PChoiceEquitiesJapanFund2 = JsonHelpers.GetValue<string>(entity, "EquitiesJapanFundValue2");
            var ch_PChoiceEquitiesJapanFund3 = JsonHelpers.GetValue<bool>(entity, "EquitiesJapanFund3");
            var tb_PChoiceEquitiesJapanFund3 = JsonHelpers.GetValue<string>(entity, "EquitiesJapanFundValue3");
            var ch_PChoiceEquitiesJapanFund4 = JsonHelpers.GetValue<bool>(entity, "EquitiesJapanFund4");
            var tb_PChoiceEquitiesJapanFund4 = JsonHelpers.GetValue<string>(entity, "EquitiesJapanFundValue4");
            var ch_PChoiceEquitiesJapanFund5 = JsonHelpers.GetValue<bool>(entity, "EquitiesJapanFund5");
            var tb_PChoiceEquitiesJapanFund5 = JsonHelpers.GetValue<string>(entity, "EquitiesJapanFundValue5");
            var ch_PChoiceEquitiesJapanFund6 = JsonHelpers.GetValue<bool>(entity, "EquitiesJapanFund6");
            var tb_PChoiceEquitiesJapanFund6 = JsonHelpers.GetValue<string>(entity, "EquitiesJapanFundValue6");
            // The EquitiesNorthAmerica gate and six slot pairs.
            var ch_PChoiceEquitiesNorthAmericaFunds = JsonHelpers.GetValue<bool>(entity, "EquitiesNorthAmerica");
            var ch_PChoiceEquitiesNorthAmericaFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesNorthAmericaFund1");
            var tb_PChoiceEquitiesNorthAmericaFund1 = JsonHelpers.GetValue<string>(entity, "EquitiesNorthAmericaFundValue1");
            var ch_PChoiceEquitiesNorthAmericaFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesNorthAmericaFund2");
            var tb_PChoiceEquitiesNorthAmericaFund2 = JsonHelpers.GetValue<string>(entity, "EquitiesNorthAmericaFundValue2");
            var ch_PChoiceEquitiesNorthAmericaFund3 = JsonHelpers.GetValue<bool>(entity, "EquitiesNorthAmericaFund3");
            var tb_PChoiceEquitiesNorthAmericaFund3 = JsonHelpers.GetValue<string>(entity, "EquitiesNorthAmericaFundValue3");
            var ch_PChoiceEquitiesNorthAmericaFund4 = JsonHelpers.GetValue<bool>(entity, "EquitiesNorthAmericaFund4");
            var tb_PChoiceEquitiesNorthAmericaFund4 = JsonHelpers.GetValue<string>(entity, "EquitiesNorthAmericaFundValue4");
            var ch_PChoiceEquitiesNorthAmericaFund5 = JsonHelpers.GetValue<bool>(entity, "EquitiesNorthAmericaFund5");
            var tb_PChoiceEquitiesNorthAmericaFund5 = JsonHelpers.GetValue<string>(entity, "EquitiesNorthAmericaFundValue5");
            var ch_PChoiceEquitiesNorthAmericaFund6 = JsonHelpers.GetValue<bool>(entity, "EquitiesNorthAmericaFund6");
            var tb_PChoiceEquitiesNorthAmericaFund6 = JsonHelpers.GetValue<string>(entity, "EquitiesNorthAmericaFundValue6");
            // The EquitiesPacific gate and seven slot pairs.
            var ch_PChoiceEquitiesPacificFunds = JsonHelpers.GetValue<bool>(entity, "EquitiesPacific");
            var ch_PChoiceEquitiesPacificFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesPacificFund1");
            var tb_PChoiceEquitiesPacificFund1 = JsonHelpers.GetValue<string>(entity, "EquitiesPacificFundValue1");
            var ch_PChoiceEquitiesPacificFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesPacificFund2");
            var tb_PChoiceEquitiesPacificFund2 = JsonHelpers.GetValue<string>(entity, "EquitiesPacificFundValue2");
            var ch_PChoiceEquitiesPacificFund3 = JsonHelpers.GetValue<bool>(entity, "EquitiesPacificFund3");
            var tb_PChoiceEquitiesPacificFund3 = JsonHelpers.GetValue<string>(entity, "EquitiesPacificFundValue3");
            var ch_PChoiceEquitiesPacificFund4 = JsonHelpers.GetValue<bool>(entity, "EquitiesPacificFund4");
            var tb_PChoiceEquitiesPacificFund4 = JsonHelpers.GetValue<string>(entity, "EquitiesPacificFundValue4");
            var ch_PChoiceEquitiesPacificFund5 = JsonHelpers.GetValue<bool>(entity, "EquitiesPacificFund5");
            var tb_PChoiceEquitiesPacificFund5 = JsonHelpers.GetValue<string>(entity, "EquitiesPacificFundValue5");
            var ch_PChoiceEquitiesPacificFund6 = JsonHelpers.GetValue<bool>(entity, "EquitiesPacificFund6");
            var tb_PChoiceEquitiesPacificFund6 = JsonHelpers.GetValue<string>(entity, "EquitiesPacificFundValue6");
            var ch_PChoiceEquitiesPacificFund7 = JsonHelpers.GetValue<bool>(entity, "EquitiesPacificFund7");
            var tb_PChoiceEquitiesPacificFund7 = JsonHelpers.GetValue<string>(entity, "EquitiesPacificFundValue7");
            // The EquitiesRussia gate and two slot pairs.
            var ch_PChoiceEquitiesRussiaFunds = JsonHelpers.GetValue<bool>(entity, "EquitiesRussia");
            var ch_PChoiceEquitiesRussiaFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesRussiaFund1");
            var tb_PChoiceEquitiesRussiaFund1 = JsonHelpers.GetValue<string>(entity, "EquitiesRussiaFundValue1");
            var ch_PChoiceEquitiesRussiaFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesRussiaFund2");
            var tb_PChoiceEquitiesRussiaFund2 = JsonHelpers.GetValue<string>(entity, "EquitiesRussiaFundValue2");
            // The EquitiesTechnology gate and sixteen slot pairs, numbered 1 through 16.
            var ch_PChoiceEquitiesTechnologyFunds = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnology");
            var ch_PChoiceEquitiesTechnologyFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund1");
            var tb_PChoiceEquitiesTechnologyFund1 = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue1");
            var ch_PChoiceEquitiesTechnologyFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund2");
            var tb_PChoiceEquitiesTechnologyFund2 = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue2");
            var ch_PChoiceEquitiesTechnologyFund3 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund3");
            var tb_PChoiceEquitiesTechnologyFund3 = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue3");
            var ch_PChoiceEquitiesTechnologyFund4 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund4");
            var tb_PChoiceEquitiesTechnologyFund4 = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue4");
            var ch_PChoiceEquitiesTechnologyFund5 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund5");
            var tb_PChoiceEquitiesTechnologyFund5 = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue5");
            var ch_PChoiceEquitiesTechnologyFund6 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund6");
            var tb_PChoiceEquitiesTechnologyFund6 = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue6");
            var ch_PChoiceEquitiesTechnologyFund7 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund7");
            var tb_PChoiceEquitiesTechnologyFund7 = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue7");
            var ch_PChoiceEquitiesTechnologyFund8 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund8");
            var tb_PChoiceEquitiesTechnologyFund8 = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue8");
            var ch_PChoiceEquitiesTechnologyFund9 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund9");
            var tb_PChoiceEquitiesTechnologyFund9 = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue9");
            var ch_PChoiceEquitiesTechnologyFund10 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund10");
            var tb_PChoiceEquitiesTechnologyFund10 = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue10");
            var ch_PChoiceEquitiesTechnologyFund11 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund11");
            var tb_PChoiceEquitiesTechnologyFund11 = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue11");
            var ch_PChoiceEquitiesTechnologyFund12 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund12");
            var tb_PChoiceEquitiesTechnologyFund12 = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue12");
            var ch_PChoiceEquitiesTechnologyFund13 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund13");
            var tb_PChoiceEquitiesTechnologyFund13 = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue13");
            var ch_PChoiceEquitiesTechnologyFund14 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund14");
            var tb_PChoiceEquitiesTechnologyFund14 = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue14");
            var ch_PChoiceEquitiesTechnologyFund15 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund15");
            var tb_PChoiceEquitiesTechnologyFund15 = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue15");
            var ch_PChoiceEquitiesTechnologyFund16 = JsonHelpers.GetValue<bool>(entity, "EquitiesTechnologyFund16");
            var tb_PChoiceEquitiesTechnologyFund16 = JsonHelpers.GetValue<string>(entity, "EquitiesTechnologyFundValue16");
            // The EquitiesCommodities gate and four slot pairs.
            var ch_PChoiceEquitiesCommoditiesFunds = JsonHelpers.GetValue<bool>(entity, "EquitiesCommodities");
            var ch_PChoiceEquitiesCommoditiesFund1 = JsonHelpers.GetValue<bool>(entity, "EquitiesCommoditiesFund1");
            var tb_PChoiceEquitiesCommoditiesFund1 = JsonHelpers.GetValue<string>(entity, "EquitiesCommoditiesFundValue1");
            var ch_PChoiceEquitiesCommoditiesFund2 = JsonHelpers.GetValue<bool>(entity, "EquitiesCommoditiesFund2");
            var tb_PChoiceEquitiesCommoditiesFund2 = JsonHelpers.GetValue<string>(entity, "EquitiesCommoditiesFundValue2");
            var ch_PChoiceEquitiesCommoditiesFund3 = JsonHelpers.GetValue<bool>(entity, "EquitiesCommoditiesFund3");
            var tb_PChoiceEquitiesCommoditiesFund3 = JsonHelpers.GetValue<string>(entity, "EquitiesCommoditiesFundValue3");
            var ch_PChoiceEquitiesCommoditiesFund4 = JsonHelpers.GetValue<bool>(entity, "EquitiesCommoditiesFund4");
            var tb_PChoiceEquitiesCommoditiesFund4 = JsonHelpers.GetValue<string>(entity, "EquitiesCommoditiesFundValue4");
            // The Property gate and two slot pairs. Its flag key is the bare word Property.
            var ch_PChoicePropertyFunds = JsonHelpers.GetValue<bool>(entity, "Property");
            var ch_PChoicePropertyFund1 = JsonHelpers.GetValue<bool>(entity, "PropertyFund1");
            var tb_PChoicePropertyFund1 = JsonHelpers.GetValue<string>(entity, "PropertyFundValue1");
            var ch_PChoicePropertyFund2 = JsonHelpers.GetValue<bool>(entity, "PropertyFund2");
            var tb_PChoicePropertyFund2 = JsonHelpers.GetValue<string>(entity, "PropertyFundValue2");
            // ch_PChoiceInternalCollectiveFunds holds COFIsInternal. Unlike the other groups, the
            // values that follow have no per-slot bool flags: thirty text values,
            // PChoiceInternalCollectiveFundsValue1 to 30, are read with this single flag alongside
            // them. Note the plural Funds in these keys, unlike the singular Fund in the other
            // groups.
            var ch_PChoiceInternalCollectiveFunds = JsonHelpers.GetValue<bool>(entity, "COFIsInternal");
            // The first of the thirty internal collective text values. The numbering runs 1
            // through 30 without gaps.
            var tb_PChoiceInternalCollectiveFunds1 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue1");
            var tb_PChoiceInternalCollectiveFunds2 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue2");
            var tb_PChoiceInternalCollectiveFunds3 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue3");
            var tb_PChoiceInternalCollectiveFunds4 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue4");
            var tb_PChoiceInternalCollectiveFunds5 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue5");
            var tb_PChoiceInternalCollectiveFunds6 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue6");
            var tb_PChoiceInternalCollectiveFunds7 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue7");
            var tb_PChoiceInternalCollectiveFunds8 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue8");
            var tb_PChoiceInternalCollectiveFunds9 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue9");
            var tb_PChoiceInternalCollectiveFunds10 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue10");
            var tb_PChoiceInternalCollectiveFunds11 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue11");
            var tb_PChoiceInternalCollectiveFunds12 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue12");
            var tb_PChoiceInternalCollectiveFunds13 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue13");
            var tb_PChoiceInternalCollectiveFunds14 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue14");
            var tb_PChoiceInternalCollectiveFunds15 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue15");
            var tb_PChoiceInternalCollectiveFunds16 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue16");
            var tb_PChoiceInternalCollectiveFunds17 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue17");
            var tb_PChoiceInternalCollectiveFunds18 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue18");
            var tb_PChoiceInternalCollectiveFunds19 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue19");
            var tb_PChoiceInternalCollectiveFunds20 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue20");
            var tb_PChoiceInternalCollectiveFunds21 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue21");
            var tb_PChoiceInternalCollectiveFunds22 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue22");
            var tb_PChoiceInternalCollectiveFunds23 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue23");
            var tb_PChoiceInternalCollectiveFunds24 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue24");
            var tb_PChoiceInternalCollectiveFunds25 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue25");
            var tb_PChoiceInternalCollectiveFunds26 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue26");
            var tb_PChoiceInternalCollectiveFunds27 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue27");
            var tb_PChoiceInternalCollectiveFunds28 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue28");
            var tb_PChoiceInternalCollectiveFunds29 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue29");
            var tb_PChoiceInternalCollectiveFunds30 = JsonHelpers.GetValue<string>(entity, "PChoiceInternalCollectiveFundsValue30");
            // The chosen investment strategy text. It is one of only two fields checked on every
            // call, whatever any flag says.
            var tb_PChoiceTheChosenInvestmentStrategy = JsonHelpers.GetValue<string>(entity, "PChoiceTheChosenInvestmentStrategy");
            // PCDoesTheInvestment is the second field checked unconditionally. Its key has the
            // shorter PC prefix, not PChoice, so a search for PChoice will not find it.
            var tb_PCDoesTheInvestment = JsonHelpers.GetValue<string>(entity, "PCDoesTheInvestment");
            // Gating rule shared by every fund block below: the slot's value is required only when
            // COFIsExternal, the group flag and the slot flag are all true. The && operator stops
            // at the first false operand. For example, COFIsExternal true, COFIsDiversified false
            // and PChoiceDiversifiedFund1 true skip the block, so a blank
            // PChoiceDiversifiedFundValue1 adds nothing. The value has already been read above
            // whatever the flags are.
            if (ch_PChoiceITFunds && ch_PChoiceDiversifiedFunds && ch_PChoiceDiversifiedFund1)
            {
                // Required means not null, not empty, and accepted by
                // ValidatorHelpers.IsTextLengthValid. Because || stops at the first true operand,
                // the helper runs only on non-empty strings and never receives null from here. A
                // string of spaces is not empty, so whether it passes depends on the helper alone.
                if (string.IsNullOrEmpty(tb_PChoiceDiversifiedFund1) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceDiversifiedFund1))
                {
                    // The failure is reported against the value's JSON key,
                    // PChoiceDiversifiedFundValue1, not against the flag key. Every failure in
                    // this method uses the same fixed message, so callers can tell failures apart
                    // only by property name. Each key appears in exactly one block, so one
                    // property never produces two entries.
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceDiversifiedFundValue1", "Validation failed."));
                }
            }

            // Slot 2 is independent of slot 1. With all three gates true for both, a blank value 1
            // and the valid text "Fund A" in value 2 give exactly one failure, for
            // PChoiceDiversifiedFundValue1.
            if (ch_PChoiceITFunds && ch_PChoiceDiversifiedFunds && ch_PChoiceDiversifiedFund2)
            {
                // A null value here fails on IsNullOrEmpty before the length helper is reached. A
                // non-empty value fails only if the helper returns false.
                if (string.IsNullOrEmpty(tb_PChoiceDiversifiedFund2) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceDiversifiedFund2))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceDiversifiedFundValue2", "Validation failed."));
                }
            }

            // The gate operands are evaluated again in every block. They are bools read once at
            // the start, so repeating them costs nothing, and it lets each block be read on its
            // own.
            if (ch_PChoiceITFunds && ch_PChoiceDiversifiedFunds && ch_PChoiceDiversifiedFund3)
            {
                // With COFIsExternal, COFIsDiversified and PChoiceDiversifiedFund3 all true and
                // PChoiceDiversifiedFundValue3 equal to "", IsNullOrEmpty returns true and the
                // failure below is added.
                if (string.IsNullOrEmpty(tb_PChoiceDiversifiedFund3) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceDiversifiedFund3))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceDiversifiedFundValue3", "Validation failed."));
                }
            }

            // If the slot flag is false, the value is ignored even when the group is on. For
            // example, PChoiceDiversifiedFund4 false with an empty value 4 adds no failure.
            if (ch_PChoiceITFunds && ch_PChoiceDiversifiedFunds && ch_PChoiceDiversifiedFund4)
            {
                if (string.IsNullOrEmpty(tb_PChoiceDiversifiedFund4) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceDiversifiedFund4))
                {
                    // The property name must stay in step with the key read for
                    // tb_PChoiceDiversifiedFund4. The two are separate literals, so renaming one
                    // does not rename the other.
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceDiversifiedFundValue4", "Validation failed."));
                }
            }

            // Slots need not be used in order. Flags for slots 1 and 5 true and slots 2 to 4 false
            // require only values 1 and 5.
            if (ch_PChoiceITFunds && ch_PChoiceDiversifiedFunds && ch_PChoiceDiversifiedFund5)
            {
                if (string.IsNullOrEmpty(tb_PChoiceDiversifiedFund5) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceDiversifiedFund5))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceDiversifiedFundValue5", "Validation failed."));
                }
            }

            // The same three-way gate applies to slot 6. Turning the group flag off clears the
            // requirement for all nineteen diversified slots at once, whatever their own flags.
            if (ch_PChoiceITFunds && ch_PChoiceDiversifiedFunds && ch_PChoiceDiversifiedFund6)
            {
                if (string.IsNullOrEmpty(tb_PChoiceDiversifiedFund6) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceDiversifiedFund6))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceDiversifiedFundValue6", "Validation failed."));
                }
            }

            // Each block appends at most one failure, so the diversified group contributes between
            // 0 and 19 entries.
            if (ch_PChoiceITFunds && ch_PChoiceDiversifiedFunds && ch_PChoiceDiversifiedFund7)
            {
                if (string.IsNullOrEmpty(tb_PChoiceDiversifiedFund7) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceDiversifiedFund7))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceDiversifiedFundValue7", "Validation failed."));
                }
            }

            // With every diversified gate true and every value blank, the first 19 entries of the
            // result are these diversified failures, in slot order, before any equity failure.
            if (ch_PChoiceITFunds && ch_PChoiceDiversifiedFunds && ch_PChoiceDiversifiedFund8)
            {
                if (string.IsNullOrEmpty(tb_PChoiceDiversifiedFund8) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceDiversifiedFund8))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceDiversifiedFundValue8", "Validation failed."));
                }
            }

            // Slot 9 follows the same rule. There is no per-slot numeric or format check here,
            // only emptiness and the helper's length test.
            if (ch_PChoiceITFunds && ch_PChoiceDiversifiedFunds && ch_PChoiceDiversifiedFund9)
            {
                if (string.IsNullOrEmpty(tb_PChoiceDiversifiedFund9) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceDiversifiedFund9))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceDiversifiedFundValue9", "Validation failed."));
                }
            }

            // Two-digit slots work the same way. The key suffix 10 matches both the flag
            // PChoiceDiversifiedFund10 and the value PChoiceDiversifiedFundValue10.
            if (ch_PChoiceITFunds && ch_PChoiceDiversifiedFunds && ch_PChoiceDiversifiedFund10)
            {
                if (string.IsNullOrEmpty(tb_PChoiceDiversifiedFund10) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceDiversifiedFund10))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceDiversifiedFundValue10", "Validation failed."));
                }
            }

            // When COFIsExternal is false, this block and every other fund block are skipped. A
            // form with that flag false and both strategy fields filled yields an empty failure
            // list.
            if (ch_PChoiceITFunds && ch_PChoiceDiversifiedFunds && ch_PChoiceDiversifiedFund11)
            {
                if (string.IsNullOrEmpty(tb_PChoiceDiversifiedFund11) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceDiversifiedFund11))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceDiversifiedFundValue11", "Validation failed."));
                }
            }

            // Slot 12. A valid value with its flag off causes no failure either: text in a value
            // never triggers a failure by itself.
            if (ch_PChoiceITFunds && ch_PChoiceDiversifiedFunds && ch_PChoiceDiversifiedFund12)
            {
                if (string.IsNullOrEmpty(tb_PChoiceDiversifiedFund12) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceDiversifiedFund12))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceDiversifiedFundValue12", "Validation failed."));
                }
            }

            // Slot 13. Its condition has the same three operands as every other diversified block,
            // with only the last one changing.
            if (ch_PChoiceITFunds && ch_PChoiceDiversifiedFunds && ch_PChoiceDiversifiedFund13)
            {
                if (string.IsNullOrEmpty(tb_PChoiceDiversifiedFund13) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceDiversifiedFund13))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceDiversifiedFundValue13", "Validation failed."));
                }
            }

            // Slot 14 has no link to slot 13. A failure there does not stop or change this check,
            // because no block reads the list it appends to.
            if (ch_PChoiceITFunds && ch_PChoiceDiversifiedFunds && ch_PChoiceDiversifiedFund14)
            {
                if (string.IsNullOrEmpty(tb_PChoiceDiversifiedFund14) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceDiversifiedFund14))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceDiversifiedFundValue14", "Validation failed."));
                }
            }

            // Slot 15. Adding a twentieth diversified slot would need both keys read at the top
            // and a new block like this one. Nothing loops over a count.
            if (ch_PChoiceITFunds && ch_PChoiceDiversifiedFunds && ch_PChoiceDiversifiedFund15)
            {
                if (string.IsNullOrEmpty(tb_PChoiceDiversifiedFund15) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceDiversifiedFund15))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceDiversifiedFundValue15", "Validation failed."));
                }
            }

            // Slot 16 is checked like the others, provided COFIsExternal and COFIsDiversified are
            // both true.
            if (ch_PChoiceITFunds && ch_PChoiceDiversifiedFunds && ch_PChoiceDiversifiedFund16)
            {
                if (string.IsNullOrEmpty(tb_PChoiceDiversifiedFund16) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceDiversifiedFund16))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceDiversifiedFundValue16", "Validation failed."));
                }
            }

            // Slot 17. Whitespace-only text passes the emptiness test, so it is handed to the
            // helper and stands or falls on its verdict.
            if (ch_PChoiceITFunds && ch_PChoiceDiversifiedFunds && ch_PChoiceDiversifiedFund17)
            {
                if (string.IsNullOrEmpty(tb_PChoiceDiversifiedFund17) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceDiversifiedFund17))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceDiversifiedFundValue17", "Validation failed."));
                }
            }

            // Slot 18. Its failure is reported under PChoiceDiversifiedFundValue18.
            if (ch_PChoiceITFunds && ch_PChoiceDiversifiedFunds && ch_PChoiceDiversifiedFund18)
            {
                if (string.IsNullOrEmpty(tb_PChoiceDiversifiedFund18) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceDiversifiedFund18))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceDiversifiedFundValue18", "Validation failed."));
                }
            }

            // Slot 19 is the last diversified check. After it, the checks move to the equity
            // group, with COFIsEquities as the middle gate.
            if (ch_PChoiceITFunds && ch_PChoiceDiversifiedFunds && ch_PChoiceDiversifiedFund19)
            {
                if (string.IsNullOrEmpty(tb_PChoiceDiversifiedFund19) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceDiversifiedFund19))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceDiversifiedFundValue19", "Validation failed."));
                }
            }

            // First equity block: required when COFIsExternal, COFIsEquities and
            // PChoiceEquitiesFund1 are all true. For example, COFIsDiversified false and
            // COFIsEquities true with slot 1 flagged and blank adds a failure for
            // PChoiceEquitiesFundValue1 only.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund1)
            {
                // Same rule as for the diversified slots: null or empty fails at once, and
                // otherwise the length helper decides.
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund1) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund1))
                {
                    // Failures for equity slots come after all diversified failures in the list,
                    // because the blocks run in source order.
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue1", "Validation failed."));
                }
            }

            // Slot 2 of the equity group, gated and checked the same way as slot 1.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund2)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund2) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund2))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue2", "Validation failed."));
                }
            }

            // The equity gate is independent of the diversified gate, so both groups can add
            // failures in the same call. With both groups on and slot 3 of each blank and flagged,
            // two failures result.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund3)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund3) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund3))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue3", "Validation failed."));
                }
            }

            // Slot 4. If COFIsEquities is false, this block adds nothing even with its slot flag
            // true.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund4)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund4) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund4))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue4", "Validation failed."));
                }
            }

            // Slot 5 of 41. The equity group can contribute up to 41 failures, the most of any
            // group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund5)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund5) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund5))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue5", "Validation failed."));
                }
            }

            // Slot 6 is evaluated regardless of whether slot 5 failed.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund6)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund6) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund6))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue6", "Validation failed."));
                }
            }

            // Slot 7. A non-empty value passes only when ValidatorHelpers.IsTextLengthValid
            // accepts it.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund7)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund7) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund7))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue7", "Validation failed."));
                }
            }

            // Slot 8 is required only when its own flag is true in addition to the two shared
            // gates.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund8)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund8) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund8))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue8", "Validation failed."));
                }
            }

            // Slot 9 is the last single-digit equity slot. The block pattern is identical from
            // here to slot 41.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund9)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund9) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund9))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue9", "Validation failed."));
                }
            }

            // Slot 10. Its property name PChoiceEquitiesFundValue10 matches the key read for
            // tb_PChoiceEquitiesFund10.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund10)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund10) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund10))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue10", "Validation failed."));
                }
            }

            // Slot 11. With COFIsExternal true, COFIsEquities true, PChoiceEquitiesFund11 true and
            // the value "x", the outcome rests only on the length helper.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund11)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund11) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund11))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue11", "Validation failed."));
                }
            }

            // Slot 12 of the equity group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund12)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund12) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund12))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue12", "Validation failed."));
                }
            }

            // Slot 13. Every slot keeps the same gate order: the external flag first, then the
            // group flag, then the slot flag.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund13)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund13) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund13))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue13", "Validation failed."));
                }
            }

            // Slot 14. A false group flag skips this block without the slot flag being evaluated.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund14)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund14) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund14))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue14", "Validation failed."));
                }
            }

            // Slot 15 of the equity group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund15)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund15) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund15))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue15", "Validation failed."));
                }
            }

            // Slot 16. Its failure entry is independent of the entries added for earlier slots.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund16)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund16) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund16))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue16", "Validation failed."));
                }
            }

            // Slot 17 of the equity group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund17)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund17) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund17))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue17", "Validation failed."));
                }
            }

            // Slot 18. Null and empty text are treated the same way here.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund18)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund18) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund18))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue18", "Validation failed."));
                }
            }

            // Slot 19 of the equity group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund19)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund19) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund19))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue19", "Validation failed."));
                }
            }

            // Slot 20. Equity numbering continues past the nineteen slots of the diversified
            // group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund20)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund20) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund20))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue20", "Validation failed."));
                }
            }

            // Slot 21 of the equity group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund21)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund21) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund21))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue21", "Validation failed."));
                }
            }

            // Slot 22 of the equity group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund22)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund22) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund22))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue22", "Validation failed."));
                }
            }

            // Slot 23. With every equity slot flagged and blank, the failures appear in ascending
            // slot order.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund23)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund23) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund23))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue23", "Validation failed."));
                }
            }

            // Slot 24 of the equity group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund24)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund24) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund24))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue24", "Validation failed."));
                }
            }

            // Slot 25 of the equity group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund25)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund25) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund25))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue25", "Validation failed."));
                }
            }

            // Slot 26 of the equity group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund26)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund26) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund26))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue26", "Validation failed."));
                }
            }

            // Slot 27 of the equity group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund27)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund27) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund27))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue27", "Validation failed."));
                }
            }

            // Slot 28 of the equity group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund28)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund28) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund28))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue28", "Validation failed."));
                }
            }

            // Slot 29 of the equity group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund29)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund29) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund29))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue29", "Validation failed."));
                }
            }

            // Slot 30 of the equity group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund30)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund30) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund30))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue30", "Validation failed."));
                }
            }

            // Slot 31 of the equity group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund31)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund31) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund31))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue31", "Validation failed."));
                }
            }

            // Slot 32 of the equity group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund32)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund32) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund32))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue32", "Validation failed."));
                }
            }

            // Slot 33 of the equity group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund33)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund33) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund33))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue33", "Validation failed."));
                }
            }

            // Slot 34 of the equity group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund34)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund34) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund34))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue34", "Validation failed."));
                }
            }

            // Slot 35 of the equity group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund35)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund35) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund35))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue35", "Validation failed."));
                }
            }

            // Slot 36 of the equity group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund36)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund36) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund36))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue36", "Validation failed."));
                }
            }

            // Slot 37 of the equity group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund37)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund37) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund37))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue37", "Validation failed."));
                }
            }

            // Slot 38 of the equity group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund38)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund38) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund38))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue38", "Validation failed."));
                }
            }

            // Slot 39 of the equity group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund39)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund39) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund39))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue39", "Validation failed."));
                }
            }

            // Slot 40 of the equity group.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund40)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund40) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund40))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue40", "Validation failed."));
                }
            }

            // Slot 41 is the last equity check. After it, the middle gate switches to
            // COFIsMonetary.
            if (ch_PChoiceITFunds && ch_PChoiceEquitiesFunds && ch_PChoiceEquitiesFund41)
            {
                if (string.IsNullOrEmpty(tb_PChoiceEquitiesFund41) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceEquitiesFund41))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceEquitiesFundValue41", "Validation failed."));
                }
            }

            // Monetary slot 1 is required when COFIsExternal, COFIsMonetary and
            // PChoiceMonetaryFund1 are all true. The MoneyMarket keys read earlier play no part in
            // this condition.
            if (ch_PChoiceITFunds && ch_PChoiceMonetaryFunds && ch_PChoiceMonetaryFund1)
            {
                if (string.IsNullOrEmpty(tb_PChoiceMonetaryFund1) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceMonetaryFund1))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceMonetaryFundValue1", "Validation failed."));
                }
            }

            // Monetary slot 2, gated and checked like slot 1.
            if (ch_PChoiceITFunds && ch_PChoiceMonetaryFunds && ch_PChoiceMonetaryFund2)
            {
                if (string.IsNullOrEmpty(tb_PChoiceMonetaryFund2) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceMonetaryFund2))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceMonetaryFundValue2", "Validation failed."));
                }
            }

            // Monetary slot 3 is the last of three, so this group adds at most 3 failures.
            if (ch_PChoiceITFunds && ch_PChoiceMonetaryFunds && ch_PChoiceMonetaryFund3)
            {
                if (string.IsNullOrEmpty(tb_PChoiceMonetaryFund3) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceMonetaryFund3))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceMonetaryFundValue3", "Validation failed."));
                }
            }

            // Bond slot 1 is required when COFIsExternal, COFIsBonds and PChoiceBondsFund1 are all
            // true. For example, with only COFIsBonds and that slot flag true but COFIsExternal
            // false, nothing is added.
            if (ch_PChoiceITFunds && ch_PChoiceBondsFunds && ch_PChoiceBondsFund1)
            {
                // Same emptiness-then-length test as for every other slot.
                if (string.IsNullOrEmpty(tb_PChoiceBondsFund1) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceBondsFund1))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceBondsFundValue1", "Validation failed."));
                }
            }

            // Bond slot 2.
            if (ch_PChoiceITFunds && ch_PChoiceBondsFunds && ch_PChoiceBondsFund2)
            {
                if (string.IsNullOrEmpty(tb_PChoiceBondsFund2) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceBondsFund2))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceBondsFundValue2", "Validation failed."));
                }
            }

            // Bond slot 3.
            if (ch_PChoiceITFunds && ch_PChoiceBondsFunds && ch_PChoiceBondsFund3)
            {
                if (string.IsNullOrEmpty(tb_PChoiceBondsFund3) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceBondsFund3))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceBondsFundValue3", "Validation failed."));
                }
            }

            // Bond slot 4.
            if (ch_PChoiceITFunds && ch_PChoiceBondsFunds && ch_PChoiceBondsFund4)
            {
                if (string.IsNullOrEmpty(tb_PChoiceBondsFund4) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceBondsFund4))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceBondsFundValue4", "Validation failed."));
                }
            }

            // Bond slot 5.
            if (ch_PChoiceITFunds && ch_PChoiceBondsFunds && ch_PChoiceBondsFund5)
            {
                if (string.IsNullOrEmpty(tb_PChoiceBondsFund5) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceBondsFund5))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceBondsFundValue5", "Validation failed."));
                }
            }

            // Bond slot 6.
            if (ch_PChoiceITFunds && ch_PChoiceBondsFunds && ch_PChoiceBondsFund6)
            {
                if (string.IsNullOrEmpty(tb_PChoiceBondsFund6) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceBondsFund6))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceBondsFundValue6", "Validation failed."));
                }
            }

            // Bond slot 7.
            if (ch_PChoiceITFunds && ch_PChoiceBondsFunds && ch_PChoiceBondsFund7)
            {
                if (string.IsNullOrEmpty(tb_PChoiceBondsFund7) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceBondsFund7))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceBondsFundValue7", "Validation failed."));
                }
            }

            // Bond slot 8.
            if (ch_PChoiceITFunds && ch_PChoiceBondsFunds && ch_PChoiceBondsFund8)
            {
                if (string.IsNullOrEmpty(tb_PChoiceBondsFund8) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceBondsFund8))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceBondsFundValue8", "Validation failed."));
                }
            }

            // Bond slot 9.
            if (ch_PChoiceITFunds && ch_PChoiceBondsFunds && ch_PChoiceBondsFund9)
            {
                if (string.IsNullOrEmpty(tb_PChoiceBondsFund9) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceBondsFund9))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceBondsFundValue9", "Validation failed."));
                }
            }

            // Bond slot 10.
            if (ch_PChoiceITFunds && ch_PChoiceBondsFunds && ch_PChoiceBondsFund10)
            {
                if (string.IsNullOrEmpty(tb_PChoiceBondsFund10) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceBondsFund10))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceBondsFundValue10", "Validation failed."));
                }
            }

            // Bond slot 11.
            if (ch_PChoiceITFunds && ch_PChoiceBondsFunds && ch_PChoiceBondsFund11)
            {
                if (string.IsNullOrEmpty(tb_PChoiceBondsFund11) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceBondsFund11))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceBondsFundValue11", "Validation failed."));
                }
            }

            // Bond slot 12 is the last of the twelve bond checks.
            if (ch_PChoiceITFunds && ch_PChoiceBondsFunds && ch_PChoiceBondsFund12)
            {
                if (string.IsNullOrEmpty(tb_PChoiceBondsFund12) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceBondsFund12))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceBondsFundValue12", "Validation failed."));
                }
            }

            // Alternative slot 1 is required when COFIsExternal, COFIsAlternative and
            // PChoiceAlternativeFund1 are all true.
            if (ch_PChoiceITFunds && ch_PChoiceAlternativeFunds && ch_PChoiceAlternativeFund1)
            {
                if (string.IsNullOrEmpty(tb_PChoiceAlternativeFund1) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceAlternativeFund1))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceAlternativeFundValue1", "Validation failed."));
                }
            }

            // Alternative slot 2 is the last conditional check. 19 diversified, 41 equity, 3
            // monetary, 12 bond and 2 alternative checks make 77 in all.
            if (ch_PChoiceITFunds && ch_PChoiceAlternativeFunds && ch_PChoiceAlternativeFund2)
            {
                if (string.IsNullOrEmpty(tb_PChoiceAlternativeFund2) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceAlternativeFund2))
                {
                    failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceAlternativeFundValue2", "Validation failed."));
                }
            }
            // This check has no flag gate and runs on every call. A null, empty or length-rejected
            // strategy text always adds a failure, even when COFIsExternal is false.
            if (string.IsNullOrEmpty(tb_PChoiceTheChosenInvestmentStrategy) || !ValidatorHelpers.IsTextLengthValid(tb_PChoiceTheChosenInvestmentStrategy))
            {
                // Reported under PChoiceTheChosenInvestmentStrategy. It comes after every fund
                // failure because it runs later.
                failures.Add(new FluentValidation.Results.ValidationFailure("PChoiceTheChosenInvestmentStrategy", "Validation failed."));
            }

            // The second unconditional check. With COFIsExternal false and both strategy texts
            // empty, the result has exactly two failures, this one and the one above.
            if (string.IsNullOrEmpty(tb_PCDoesTheInvestment) || !ValidatorHelpers.IsTextLengthValid(tb_PCDoesTheInvestment))
            {
                // Reported under the key PCDoesTheInvestment. It is always the last entry in the
                // list when present.
                failures.Add(new FluentValidation.Results.ValidationFailure("PCDoesTheInvestment", "Validation failed."));
            }

            // The collected failures become the result. In FluentValidation, IsValid is true when
            // the list is empty and false when any check above added an entry.
            return new FluentValidation.Results.ValidationResult(failures);
        }
    }
}
