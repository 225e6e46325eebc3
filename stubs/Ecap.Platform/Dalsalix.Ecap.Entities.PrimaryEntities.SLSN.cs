// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.SLSN: its entity classes,
// with only the properties the built validators read or write.
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.SLSN
{
    public class Category : EntityBase
    {
        public string Child { get; set; }

        public string DenormPath { get; set; }

        public string Parent { get; set; }
    }

    public class SOLTEDEXProduct : EntityBase
    {
        public string ACIdentifier { get; set; }

        public string AccidentCosts { get; set; }

        public string AdditionalDentalCostPercentage { get; set; }

        public string AdditionalSumInsuredTopDivsu { get; set; }

        public string AmountDailyAllowance { get; set; }

        public string BenefitDegreeDisabilityPercentage { get; set; }

        public string BenefitType { get; set; }

        public string CCIdentifier { get; set; }

        public string CCName { get; set; }

        public string CCValue { get; set; }

        public string CareMoney { get; set; }

        public string CoverageTerm { get; set; }

        public string CoverageType { get; set; }

        public string DailyAllowanceWorkingPeopleHome { get; set; }

        public string FixedCosts { get; set; }

        public string FloodRiskZoneMatchYears { get; set; }

        public string HospitalAllowance { get; set; }

        public string ImmediateSupportCosts { get; set; }

        public string InsuredCivilProtectionMax { get; set; }

        public string InsuredCivilProtectionMin { get; set; }

        public string IsWaiverWaitingPeriodHospitalStay { get; set; }

        public string MinimumSumPerYear { get; set; }

        public string OutpatientCostAbsorptionPercentage { get; set; }

        public string PainMoney { get; set; }

        public string PaymentMethod { get; set; }

        public string PaymentTime { get; set; }

        public string PersonalLiabilityAdditionalPeople { get; set; }

        public string ProvinceRegionPeople { get; set; }

        public string RecoveryCosts { get; set; }

        public string RecoveryMoney { get; set; }

        public string SCIdentifier { get; set; }

        public string SCName { get; set; }

        public string SCValue { get; set; }

        public string SpecialClassMatch { get; set; }

        public string SumInsuredAccidentDisability { get; set; }

        public string SumInsuredAccidentPension { get; set; }

        public string SumInsuredAccidentalDeath { get; set; }

        public string VehicleType { get; set; }
    }

    public class SnAgreement : EntityBase
    {
        public string AgreementType { get; set; }

        public string CurrentBalance { get; set; }

        public string MonthlyBusinessExpense { get; set; }

        public string MonthlyPersonalExpense { get; set; }
    }
}
