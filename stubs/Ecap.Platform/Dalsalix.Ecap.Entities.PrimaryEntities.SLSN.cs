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

        public double AccidentCosts { get; set; }

        public double AdditionalDentalCostPercentage { get; set; }

        public double AdditionalSumInsuredTopDivsu { get; set; }

        public double AmountDailyAllowance { get; set; }

        public double BenefitDegreeDisabilityPercentage { get; set; }

        public string BenefitType { get; set; }

        public string CCIdentifier { get; set; }

        public string CCName { get; set; }

        public string CCValue { get; set; }

        public double CareMoney { get; set; }

        public double CoverageTerm { get; set; }

        public string CoverageType { get; set; }

        public double DailyAllowanceWorkingPeopleHome { get; set; }

        public double FixedCosts { get; set; }

        public double FloodRiskZoneMatchYears { get; set; }

        public double HospitalAllowance { get; set; }

        public double ImmediateSupportCosts { get; set; }

        public double InsuredCivilProtectionMax { get; set; }

        public double InsuredCivilProtectionMin { get; set; }

        public bool IsWaiverWaitingPeriodHospitalStay { get; set; }

        public double MinimumSumPerYear { get; set; }

        public double OutpatientCostAbsorptionPercentage { get; set; }

        public double PainMoney { get; set; }

        public string PaymentMethod { get; set; }

        public string PaymentTime { get; set; }

        public double PersonalLiabilityAdditionalPeople { get; set; }

        public string ProvinceRegionPeople { get; set; }

        public double RecoveryCosts { get; set; }

        public double RecoveryMoney { get; set; }

        public string SCIdentifier { get; set; }

        public string SCName { get; set; }

        public string SCValue { get; set; }

        public string SpecialClassMatch { get; set; }

        public double SumInsuredAccidentDisability { get; set; }

        public double SumInsuredAccidentPension { get; set; }

        public double SumInsuredAccidentalDeath { get; set; }

        public string VehicleType { get; set; }
    }

    public class SnAgreement : EntityBase
    {
        public string AgreementType { get; set; }

        public double? CurrentBalance { get; set; }

        public double? MonthlyBusinessExpense { get; set; }

        public double? MonthlyPersonalExpense { get; set; }
    }
}
