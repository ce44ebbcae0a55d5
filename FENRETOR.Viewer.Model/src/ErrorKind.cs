internal enum ErrorKind
{
	Code0 = 0,
	Code1 = 1,
	Code2 = 2,
	Code3 = 3,
	Code4 = 4,
	Code5 = 5,
	// Edition names: the licence code names the editions by capability, the model by product line.
	DisplayOnly = Code0,
	Basic = Code0,
	DomainDisplayOnly = Code1,
	BasicDomain = Code1,
	Operational = Code2,
	Professional = Code2,
	DomainOperational = Code3,
	ProfessionalDomain = Code3,
	Engineering = Code4,
	FenretorGroup = Code4,
	DomainEngineering = Code5,
	FenretorGroupDomain = Code5
}
