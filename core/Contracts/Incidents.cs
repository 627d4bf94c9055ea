namespace BraveRel.Contracts.Model
{
    // Lookup rows (GET lookups: threatClasses, personClasses, districts) read by the threat, incident and theft reports.
    public class ThreatClassModel
    {
        public string ThreatClass { get; set; }
    }

    public class PersonClassModel
    {
        public string Tpclass { get; set; }
    }

    public class DistrictModel
    {
        public string districtName { get; set; }
    }
}
