// Stand-in for the platform namespace Dalsalix.Zalvalor.Entities.SecondaryEntities.MCG: the embedded parts of the MCG
// entities, with only the properties the built validators read.
namespace Dalsalix.Zalvalor.Entities.SecondaryEntities.MCG
{
    public class McgAdministrator
    {
        public string Email { get; set; }
    }

    public class McgContactPerson
    {
        public string Email { get; set; }

        public string Name { get; set; }
    }
}
