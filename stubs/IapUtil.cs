// Stand-in for the in-app purchase plug-in (no store here; the project calls none of its members).
public partial class IapUtil { }
