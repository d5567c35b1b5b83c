/*
 * Holds hundreds of string constants, each the literal text of one configuration entry, grouped by
 * dotted or underscored prefixes that name the subsystem the entry belongs to. The type has no
 * methods and no lookup logic. A caller passes a constant to whatever reads configuration, and
 * only the string text decides which entry is reached. Although it sits in an Enums namespace,
 * this is a static class and not an enum, so members have no numeric values and cannot be cast or
 * iterated as enum members. Because each member is a const string, it can also appear where C#
 * requires compile-time constants, such as switch case labels, attribute arguments and default
 * parameter values.
 */
namespace Valdafen.Utilities.Enums;

/// <summary>
/// Defines well-known configuration keys.
/// These constants prevent magic strings and provide IntelliSense support.
/// </summary>
public static class ConfigurationKeys
{
    /// <summary>
    /// Each value is the exact text looked up in the configuration store. Members are const, so the
    /// string is copied into every calling assembly at compile time, and changing a value only
    /// reaches callers that are rebuilt against this file.
    /// </summary>
    public const string Ais2AisAutomGueltigBis = "AIS2.AIS_AUTOM_GUELTIG_BIS";
    /// <summary>
    /// The "AIS2." prefix and the "AIS2b." prefix below are different strings, so the two groups
    /// never share an entry. The AIS2 keys use upper-case words joined by underscores after the
    /// dot, while the AIS2b keys use mixed case. The spelling of a new key therefore has to follow
    /// the stored entry, not whichever neighbour it is placed beside.
    /// </summary>
    public const string Ais2AisFarbeProblemkunde = "AIS2.AIS_FARBE_PROBLEMKUNDE";
    public const string Ais2bBarcodereport = "AIS2b.Barcodereport";
    /// <summary>
    /// The password and user keys come in pairs under one prefix. Renaming one side without the
    /// other leaves a caller reading credentials from two different entries.
    /// </summary>
    public const string Ais2bCacPassword = "AIS2b.CAC.Password";
    public const string Ais2bCacUser = "AIS2b.CAC.User";
    /// <summary>
    /// The segment after "AIS2b." begins with lower-case "clr", unlike its neighbours.
    /// "AIS2b.ClrPrintdatumUpdate" would be a different string, and it reaches the same entry only
    /// if the store ignores case.
    /// </summary>
    public const string Ais2bClrPrintdatumUpdate = "AIS2b.clrPrintdatumUpdate";
    /// <summary>
    /// The unit, milliseconds, appears only in the key text. This class holds no default and parses
    /// nothing, so a stored "250" carries no unit of its own, and the code that reads the entry
    /// decides how it becomes a duration.
    /// </summary>
    public const string Ais2bDebounceInMs = "AIS2b.DebounceInMs";
    public const string Ais2bGrundadressenTabelleLeer = "AIS2b.GrundadressenTabelleLeer";
    /// <summary>
    /// Both this key and the one above begin with "AIS2b.GrundadressenTabelle", so a search by
    /// prefix would return both. Only a whole-string comparison keeps them apart.
    /// </summary>
    public const string Ais2bGrundadressenTabellen = "AIS2b.GrundadressenTabellen";
    /// <summary>
    /// The underscore is part of the single segment after the prefix. Only the dot separates
    /// segments here, so code that also split on underscores would see three parts where this key
    /// has two.
    /// </summary>
    public const string Ais2bLaSendungsinfoStringFormat = "AIS2b.laSendungsinfo_StringFormat";
    public const string Ais2bMaxAdressen = "AIS2b.MaxAdressen";
    public const string Ais2bMaxDruckVersuche = "AIS2b.MaxDruckVersuche";
    /// <summary>
    /// Hours are named in the key text only ("InStd"). As with the debounce key, nothing here fixes
    /// the unit of the stored value, so a reader that treated the number as minutes would still
    /// compile and run.
    /// </summary>
    public const string Ais2bMinUnbestaetigteNsmkAlterInStd = "AIS2b.MinUnbestaetigteNsmkAlterInStd";
    public const string Ais2bNsmkAdminStandorte = "AIS2b.NsmkAdminStandorte";
    public const string Ais2bPrintSettings = "AIS2b.PrintSettings";
    /// <summary>
    /// This constant and ConAis below hold different strings. They name separate entries even
    /// though both point at the same kind of connection.
    /// </summary>
    public const string AISConnectionString = "Valdafen.AIS.ConnectionString";
    /// <summary>
    /// The suffix ".DS.BaseUrl" recurs under other prefixes, for example KoKoDSBaseUrl. Each prefix
    /// makes a separate entry, so changing the base address under one prefix leaves the others
    /// untouched.
    /// </summary>
    public const string AisDSBaseUrl = "AIS.DS.BaseUrl";
    /// <summary>
    /// The two license keys differ only in their middle segment, so the two license entries are
    /// stored and looked up independently. Folding both into one key would leave one of the two
    /// lookups without an entry.
    /// </summary>
    public const string AsposePDFLicense = "Aspose.PDF.License";
    public const string AsposeWordsLicense = "Aspose.Words.License";
    /// <summary>
    /// From here, a run of keys has no dotted prefix at all. They mix plain words, such as
    /// "Barcodedrucker", with upper-case underscore names, such as "BBH_STAMM_PFAD", and each is
    /// matched as a whole string rather than as a path.
    /// </summary>
    public const string Barcodedrucker = "Barcodedrucker";
    /// <summary>
    /// "BBH_Klischee_default" and "BBH_STAMM_PFAD" share the "BBH_" start but not its casing style.
    /// Upper-casing this key to fit its neighbour would produce a different string.
    /// </summary>
    public const string BbhKlischeeDefault = "BBH_Klischee_default";
    public const string BbhStammPfad = "BBH_STAMM_PFAD";
    public const string BilderLoeschenStandardDatum = "BilderLoeschenStandardDatum";
    /// <summary>
    /// The "con..." keys below have no dotted prefix. A key that appears later with a prefix, such
    /// as "CUL.conCUL.pgsql", is a separate entry from "conCUL.pgsql" here.
    /// </summary>
    public const string ConAis = "conAIS";
    public const string ConCulPgsql = "conCUL.pgsql";
    public const string ConMicrom = "conMICROM";
    /// <summary>
    /// "conMICROMsave" begins with the full text of "conMICROM". A lookup that matched by
    /// StartsWith or by prefix would confuse the two; only an equality comparison keeps them apart.
    /// The same holds for "conVALDAFEN" and "conVALDAFEN_ARCHIV" below.
    /// </summary>
    public const string ConMicroMsave = "conMICROMsave";
    public const string ConNav = "conNAV";
    public const string ConValdafen = "conVALDAFEN";
    public const string ConValdafenArchiv = "conVALDAFEN_ARCHIV";
    /// <summary>
    /// The ".pgsql" suffix is part of the key text. It sits beside "conVALDAFEN" as its own entry, not
    /// as a variant of it.
    /// </summary>
    public const string ConValdafenPgsql = "conVALDAFEN.pgsql";
    /// <summary>
    /// The mixed case inside one token ("conPZUDigit") is part of the key. Under a case-sensitive
    /// comparison, "conPZUDIGIT" or "conPzuDigit" would miss this entry.
    /// </summary>
    public const string ConPzuDigit = "conPZUDigit";
    public const string ConSdb = "conSDB";
    public const string ConStamm = "conSTAMM";
    public const string ConTemp = "conTEMP";
    /// <summary>
    /// CrmApiConnector keys nest several dotted segments; the workflow key here has four. Each full
    /// string is one entry, and nothing in this class looks the segments up step by step or falls
    /// back to a parent segment.
    /// </summary>
    public const string CrmApiConnectorDynamicsWorkflowUpdateResolvedIncident = "CrmApiConnector.Dynamics.Workflow.UpdateResolvedIncident";
    /// <summary>
    /// The key names a day range but fixes no number. The limit, for example 30, lives in the
    /// stored value, and this class gives no fallback if the entry is absent.
    /// </summary>
    public const string CrmApiConnectorIncidentServiceFilterMaxDayRange = "CrmApiConnector.IncidentService.Filter.MaxDayRange";
    /// <summary>
    /// The last segment starts lower-case here ("kommissionierschein"), while most siblings in this
    /// group start upper-case. The value, not the member name, shows which casing the key has.
    /// </summary>
    public const string CrmApiConnectorKommissionierschein = "CrmApiConnector.kommissionierschein";
    public const string CrmApiConnectorKupoCustomerDefaultBocTermCode = "CrmApiConnector.KupoCustomer.DefaultBocTermCode";
    public const string CrmApiConnectorNewNavCustomerMailRecipients = "CrmApiConnector.NewNavCustomerMail.Recipients";
    /// <summary>
    /// BaseAddress and RootAddress under "CrmApiConnector.RestApi." are two separate entries.
    /// Nothing here derives one from the other, so a change to the base address does not move the
    /// root address.
    /// </summary>
    public const string CrmApiConnectorRestApiBaseAddress = "CrmApiConnector.RestApi.BaseAddress";
    /// <summary>
    /// This key places a database connection entry beneath the RestApi segment. The "BNS" segment
    /// is dotted here but fused into "BNSBasicAuthCredentials" in the CRMBackend group, so the two
    /// cannot be built from one shared prefix.
    /// </summary>
    public const string CrmApiConnectorRestApiBnsOracleCon = "CrmApiConnector.RestApi.BNS.OracleCon";
    public const string CrmApiConnectorRestApiGeneralAuthPassword = "CrmApiConnector.RestApi.GeneralAuth.Password";
    public const string CrmApiConnectorRestApiGeneralAuthUser = "CrmApiConnector.RestApi.GeneralAuth.User";
    public const string CrmApiConnectorRestApiRootAddress = "CrmApiConnector.RestApi.RootAddress";
    /// <summary>
    /// The same RestApi root URL suffix recurs under the "cyvoLor." prefix
    /// (CyvoLorRestApiSwaggerRootUrl). The two constants are separate entries and can hold
    /// different addresses.
    /// </summary>
    public const string CrmApiConnectorRestApiSwaggerRootUrl = "CrmApiConnector.RestApi.Swagger.RootUrl";
    /// <summary>
    /// This prefix is written "CRMBackend", while the CrmApiConnector keys above use a different
    /// one. The member names are normalized, but the strings are not, so copy the value rather than
    /// the member name when adding a sibling key.
    /// </summary>
    public const string CrmBackendAuthentificationSecretKey = "CRMBackend.Authentification.SecretKey";
    /// <summary>
    /// This is a single entry, unlike the User and Password pairs elsewhere. How a user and a
    /// password are joined within its stored value is not defined in this class.
    /// </summary>
    public const string CrmBackendBnsBasicAuthCredentials = "CRMBackend.BNSBasicAuthCredentials";
    public const string CrmBackendBnsUrl = "CRMBackend.BNS.url";
    /// <summary>
    /// "CRMBackend.dburl" ends in one lower-case segment. The same "dburl" suffix appears under
    /// "cyvoLorBackend.", whose prefix differs in more than case, so the two are unrelated entries.
    /// </summary>
    public const string CrmBackendDburl = "CRMBackend.dburl";
    public const string CrmBackendDecisionSystemPassword = "CRMBackend.DecisionSystem.Password";
    public const string CrmBackendDecisionSystemUser = "CRMBackend.DecisionSystem.User";
    public const string CrmBackendDynamicsCrmExportSyncJobConnectionString = "CRMBackend.DynamicsCRMExportSyncJob.ConnectionString";
    /// <summary>
    /// The suffix "labelArtikel" also follows "CUL." (CulLabelArtikel). The two prefixes give two
    /// entries, which can hold different values.
    /// </summary>
    public const string CrmBackendLabelArtikel = "CRMBackend.labelArtikel";
    /// <summary>
    /// "ADKonto" is fused into each segment here ("ADKontoUser", "ADKontoPassword",
    /// "ADKontoCacheTimeout") rather than standing as a dotted segment of its own. The three keys
    /// therefore share only the "CUL.ADKonto" text, and the timeout key names no unit.
    /// </summary>
    public const string CulADKontoCacheTimeout = "CUL.ADKontoCacheTimeout";
    public const string CulADKontoPassword = "CUL.ADKontoPassword";
    public const string CulADKontoUser = "CUL.ADKontoUser";
    /// <summary>
    /// CUL job keys mostly end in upper-case "JOB", as here, but some end in "Job", for example
    /// CulPflegeLabelJob. Copy the ending from the entry that a key refers to rather than from its
    /// neighbour.
    /// </summary>
    public const string CulAnwenderImportJob = "CUL.anwenderImportJOB";
    /// <summary>
    /// The three escalation email keys hold the sender, subject and recipients as independent
    /// entries, and if one is missing, nothing in this class supplies it from the others. The
    /// klischeeExport escalation further down repeats these three suffixes and adds a fourth,
    /// "praeambel".
    /// </summary>
    public const string CulArtikelEskalationEmailAbsender = "CUL.artikelEskalation.email.absender";
    public const string CulArtikelEskalationEmailBetreff = "CUL.artikelEskalation.email.betreff";
    public const string CulArtikelEskalationEmailEmpfaenger = "CUL.artikelEskalation.email.empfaenger";
    public const string CulArtikelvonNavisonJob = "CUL.ArtikelvonNavisonJob";
    public const string CulAuftragServiceUrl = "CUL.AuftragService.url";
    /// <summary>
    /// Two threshold keys sit side by side with different words, "Schwelle" and "Schwellwert", and
    /// different segment styles. One is fused into a single segment; the other is dotted
    /// ("Barcodetyp.Eindeutigkeit.Schwellwert").
    /// </summary>
    public const string CulBarcodeLesungAusEskalationSchwelle = "CUL.barcodeLesungAusEskalationSchwelle";
    public const string CulBarcodetypEindeutigkeitSchwellwert = "CUL.Barcodetyp.Eindeutigkeit.Schwellwert";
    public const string CulBbhImageServiceUrl = "CUL.BBHImageService.url";
    public const string CulBbhMaschinenDatenImportJob = "CUL.bbhMaschinenDatenImportJOB";
    /// <summary>
    /// The segment "BBHMaschinenDatenImport" is upper-case "BBH" here but "bbh" in the JOB key just
    /// above. These are the prefixes of two separate entries, not one group.
    /// </summary>
    public const string CulBbhMaschinenDatenImportSegmentGroesse = "CUL.BBHMaschinenDatenImport.SegmentGroesse";
    public const string CulBbhSchnittstellenDatenAufbewahren = "CUL.bbhSchnittstellenDatenAufbewahren";
    public const string CulBerechtigungsBerichtDetail = "CUL.BerechtigungsBerichtDetail";
    public const string CulBerechtigungsBerichtDetailInaktivesRecht = "CUL.BerechtigungsBerichtDetailInaktivesRecht";
    public const string CulBerechtigungsBerichtKopf = "CUL.BerechtigungsBerichtKopf";
    /// <summary>
    /// The "CUL.bfa." keys mostly start their last segment in lower case, but
    /// "ZusatzleistungInfoPostArtikel" and "ZuschlagDialogPostEasyArtikel" start upper-case. The
    /// member names hide this because they are all written in Pascal case.
    /// </summary>
    public const string CulBfaAufzaehlungArtikel = "CUL.bfa.aufzaehlungArtikel";
    public const string CulBfaBetreffEmail = "CUL.bfa.betreff.email";
    public const string CulBfaDpagNichtWerbepostFrankierungArtikel = "CUL.bfa.dpagNichtWerbepostFrankierungArtikel";
    public const string CulBfaExpressAbholungArtikel = "CUL.bfa.expressAbholungArtikel";
    public const string CulBfaFinanzEmail = "CUL.bfa.finanz.email";
    /// <summary>
    /// Three subject keys exist: "bfa.betreff.email", "bfa.korrigiert.betreff.email" and
    /// "bfa.multiBFA.betreff.email". They differ by a middle segment, so each has its own entry,
    /// and none falls back to the plain one here.
    /// </summary>
    public const string CulBfaKorrigiertBetreffEmail = "CUL.bfa.korrigiert.betreff.email";
    public const string CulBfaMultiBfaBetreffEmail = "CUL.bfa.multiBFA.betreff.email";
    public const string CulBfaNichtMaschinenFaehigZuschlagArtikel = "CUL.bfa.nichtMaschinenFaehigZuschlagArtikel";
    public const string CulBfaPdfBfaAnhaengen = "CUL.bfa.pdfBFAAnhaengen";
    public const string CulBfaSaisonzuschlag = "CUL.bfa.saisonzuschlag";
    /// <summary>
    /// The three "sonderAbholung" keys differ by what sits between "sonderAbholung" and "Artikel".
    /// None is a prefix of another, so even a prefix search keeps them apart.
    /// </summary>
    public const string CulBfaSonderAbholungAb50Artikel = "CUL.bfa.sonderAbholungAb50Artikel";
    public const string CulBfaSonderAbholungArtikel = "CUL.bfa.sonderAbholungArtikel";
    public const string CulBfaSonderAbholungU10Artikel = "CUL.bfa.sonderAbholungU10Artikel";
    public const string CulBfaZusatzleistungInfoPostArtikel = "CUL.bfa.ZusatzleistungInfoPostArtikel";
    public const string CulBfaZuschlagDialogPostEasyArtikel = "CUL.bfa.ZuschlagDialogPostEasyArtikel";
    public const string CulBilderBerichtJob = "CUL.bilderBerichtJOB";
    public const string CulBilderServiceUrl = "CUL.BilderService.url";
    public const string CulCacheEntityLifetime = "CUL.CacheEntityLifetime";
    /// <summary>
    /// The cache invalidator has a JOB key and a timeout key. The timeout names seconds in its
    /// text, whereas CulCacheEntityLifetime above names no unit at all.
    /// </summary>
    public const string CulCacheInvalidatorDrainTimeoutSeconds = "CUL.cacheInvalidator.drainTimeoutSeconds";
    public const string CulCacheInvalidatorJob = "CUL.cacheInvalidatorJOB";
    /// <summary>
    /// This connection key sits under the "CUL." prefix and is separate from any unprefixed
    /// "con..." entry with a similar name.
    /// </summary>
    public const string CulConBbh = "CUL.conBBH";
    /// <summary>
    /// The full value is "CUL.conCUL.pgsql". It differs from ConCulPgsql only by the
    /// "CUL." prefix, so the two constants can resolve to different settings.
    /// </summary>
    public const string CulConCulPgsql = "CUL.conCUL.pgsql";
    /// <summary>
    /// "conGfos" is mixed case, unlike the all-upper "conBBH" above it. The casing is part of the
    /// key.
    /// </summary>
    public const string CulConGfos = "CUL.conGfos";
    public const string CulCrmServiceUrl = "CUL.CRMService.url";
    public const string CulDatenbereinigungJob = "CUL.datenbereinigungJOB";
    public const string CulDatenbereinigungZeitpunktPflegeJob = "CUL.datenbereinigungZeitpunktPflegeJOB";
    /// <summary>
    /// "CUL.DecisionSystem.PsqlCon" is a connection entry, while the CRMBackend DecisionSystem keys
    /// hold a user and a password. The shared "DecisionSystem" segment does not link them, because
    /// their prefixes differ.
    /// </summary>
    public const string CulDecisionSystemPsqlCon = "CUL.DecisionSystem.PsqlCon";
    public const string CulDokumentenArchivierungJob = "CUL.dokumentenArchivierungJOB";
    public const string CulDokumentenServiceUrl = "CUL.DokumentenService.url";
    /// <summary>
    /// The tracking keys under this prefix use underscores inside two of their segments and plain
    /// Pascal case in the other three. Each spelling must be copied as written.
    /// </summary>
    public const string CulDpagTrackingDpagApiKey = "CUL.DPAGTracking.DPAG_API_Key";
    public const string CulDpagTrackingDpagStatusMap = "CUL.DPAGTracking.DPAG_Status_Map";
    public const string CulDpagTrackingMailingTypeCodes = "CUL.DPAGTracking.MailingTypeCodes";
    /// <summary>
    /// The key names a daily maximum of calls. The count itself, for example 1000, is in the stored
    /// value, and this class sets no ceiling or default.
    /// </summary>
    public const string CulDpagTrackingMaxCallsPerDay = "CUL.DPAGTracking.MaxCallsPerDay";
    public const string CulDpagTrackingWarningMailRecipient = "CUL.DPAGTracking.WarningMailRecipient";
    public const string CulErlauberAnwenderNichtGefundenText = "CUL.erlauber.anwenderNichtGefundenText";
    public const string CulErlauberKeinRechtZugeordnetText = "CUL.erlauber.keinRechtZugeordnetText";
    public const string CulErlauberStandortNichtGefundenText = "CUL.erlauber.standortNichtGefundenText";
    /// <summary>
    /// The escalation mail keys for klischeeExport carry a separate "Eskalation" segment before
    /// "email". In the "CUL.artikelEskalation.email.*" keys above, that word is fused into the
    /// first segment instead.
    /// </summary>
    public const string CulKlischeeExportEskalationEmailAbsender = "CUL.klischeeExport.Eskalation.email.absender";
    public const string CulKlischeeExportEskalationEmailBetreff = "CUL.klischeeExport.Eskalation.email.betreff";
    public const string CulKlischeeExportEskalationEmailEmpfaenger = "CUL.klischeeExport.Eskalation.email.empfaenger";
    public const string CulKlischeeExportEskalationEmailPraeambel = "CUL.klischeeExport.Eskalation.email.praeambel";
    /// <summary>
    /// "Intervall" carries no unit in its text, unlike the InDays, InMs and Minutes keys elsewhere.
    /// The unit is whatever the reading code assumes.
    /// </summary>
    public const string CulKlischeeExportIntervall = "CUL.klischeeExport.Intervall";
    public const string CulKlischeeExportZielPfad = "CUL.klischeeExport.zielPfad";
    public const string CulKundenEskalationDetailEmail = "CUL.kundenEskalationDetailEmail";
    public const string CulKundenEskalationEmail = "CUL.kundenEskalationEmail";
    /// <summary>
    /// This recipient key has no matching sender or subject key in this class, unlike the other
    /// escalation email groups.
    /// </summary>
    public const string CulKundeVacWechselEskalationEmailEmpfaenger = "CUL.kundeVACWechselEskalation.email.empfaenger";
    public const string CulLabelArtikel = "CUL.labelArtikel";
    /// <summary>
    /// The two Labelauftrag keys share "VersandwegeMit" and differ only at the end, "Deckblatt"
    /// versus "NeukundenAnschreiben". Neither is a prefix of the other.
    /// </summary>
    public const string CulLabelauftragVersandwegeMitDeckblatt = "CUL.Labelauftrag.VersandwegeMitDeckblatt";
    public const string CulLabelauftragVersandwegeMitNeukundenAnschreiben = "CUL.Labelauftrag.VersandwegeMitNeukundenAnschreiben";
    /// <summary>
    /// The ".Count" suffix is a segment of its own. The key is
    /// "CUL.LabelFreigabeNachMonaten.Count", not a fused "LabelFreigabeNachMonatenCount".
    /// </summary>
    public const string CulLabelFreigabeNachMonatenCount = "CUL.LabelFreigabeNachMonaten.Count";
    public const string CulLabelpflichtigeKunden = "CUL.LabelpflichtigeKunden";
    public const string CulLabelServiceStandardLabelTyp = "CUL.LabelService.standardLabelTyp";
    public const string CulLabelServiceUrl = "CUL.LabelService.url";
    public const string CulLaufzeitverzoegerungJob = "CUL.LaufzeitverzoegerungJOB";
    public const string CulLaufzeitverzoegerungJobVerwaltungEmail = "CUL.LaufzeitverzoegerungJOB.VerwaltungEmail";
    public const string CulLeistungenBelegBelastungSonderbehandlung = "CUL.LeistungenBelegBelastungSonderbehandlung";
    /// <summary>
    /// "CUL.LeistungsdatenService.URL" ends in upper-case "URL", while the other CUL service keys
    /// end in ".url". It also differs from "CUL.LeistungsdatenWebservice.url" just below, which is
    /// a separate entry with its own address.
    /// </summary>
    public const string CulLeistungsdatenServiceUrl = "CUL.LeistungsdatenService.URL";
    public const string CulLeistungsdatenWebserviceUrl = "CUL.LeistungsdatenWebservice.url";
    public const string CulNichtZugeordneteBbhDatensaetzeAufbewahrenFrist = "CUL.nichtZugeordneteBBHDatensaetzeAufbewahrenFrist";
    /// <summary>
    /// The "Bis" key is listed above the "Von" key, yet by name the two describe one delivery
    /// window. They are independent entries, and nothing here checks that the start lies before the
    /// end.
    /// </summary>
    public const string CulNwsZustellfensterBis = "CUL.nwsZustellfensterBis";
    public const string CulNwsZustellfensterVon = "CUL.nwsZustellfensterVon";
    public const string CulPflegeLabelJob = "CUL.PflegeLabelJob";
    /// <summary>
    /// The batch size sits one segment below the text of the JOB key ("CUL.PflegeLabelJob"), so
    /// that key is a prefix of this one. Only whole-string comparison tells them apart.
    /// </summary>
    public const string CulPflegeLabelJobSendungsNummerBatchSize = "CUL.PflegeLabelJob.SendungsNummerBatchSize";
    /// <summary>
    /// Both ReserviereLabel timeouts are in milliseconds by name. The database lock timeout and the
    /// recycling timeout are separate entries, and nothing here requires one to be smaller than the
    /// other.
    /// </summary>
    public const string CulReserviereLabelRecyclingDbLockTimeoutMs = "CUL.ReserviereLabel.RecyclingDbLockTimeoutMs";
    public const string CulReserviereLabelRecyclingTimeoutMs = "CUL.ReserviereLabel.RecyclingTimeoutMs";
    public const string CulSchichtHavarieEskalation = "CUL.schichtHavarieEskalation";
    public const string CulSchichtPflegeJob = "CUL.schichtPflegeJOB";
    public const string CulSchichtServiceUrl = "CUL.SchichtService.url";
    /// <summary>
    /// "schichtStatusNichtOKEskalation" keeps upper-case "OK" inside a lower-camel segment. That
    /// casing is part of the key.
    /// </summary>
    public const string CulSchichtStatusNichtOKEskalation = "CUL.schichtStatusNichtOKEskalation";
    public const string CulSendungenOhneEingangSortierungJob = "CUL.SendungenOhneEingangSortierungJOB";
    public const string CulSendungQueueAbarbeitungJob = "CUL.sendungQueueAbarbeitungJOB";
    public const string CulSendungQueueEskalationJob = "CUL.sendungQueueEskalationJOB";
    public const string CulSendungQueuePruefungAbarbeitungJob = "CUL.sendungQueuePruefungAbarbeitungJOB";
    public const string CulSendungsBilderImportJob = "CUL.sendungsBilderImportJOB";
    public const string CulSendungServiceUrl = "CUL.SendungService.url";
    public const string CulSequenzEskalationEmail = "CUL.sequenzEskalation.email";
    public const string CulSequenzEskalationGrenzwert = "CUL.sequenzEskalation.grenzwert";
    public const string CulStammdatenServiceUrl = "CUL.StammdatenService.url";
    public const string CulSystemUeberpruefungJob = "CUL.systemUeberpruefungJOB";
    public const string CulUeberwachungNwsVersatz = "CUL.ueberwachungNWSVersatz";
    /// <summary>
    /// The key text reads "Qeue", matching the member name. A lookup with "Queue" would use a
    /// different string.
    /// </summary>
    public const string CulVerarbeiteQeueAnzahlThreads = "CUL.VerarbeiteQeueAnzahlThreads";
    /// <summary>
    /// "CULWebservicesClient" has no dot after "CUL", so this key is outside the "CUL." group, and
    /// a prefix search for "CUL." does not find it.
    /// </summary>
    public const string CulWebservicesClientNetTcp = "CULWebservicesClient.NetTcp";
    /// <summary>
    /// The three Dashboard.Delete keys name days in their text. "Dashboard.DeleteProtocollEntries"
    /// below is not under the "Delete." segment, because "Delete" is fused into its last segment.
    /// </summary>
    public const string DashboardDeleteDispositionLogIntervalInDays = "Dashboard.Delete.DispositionLogIntervalInDays";
    public const string DashboardDeleteOldDispositionTourIntervalInDays = "Dashboard.Delete.OldDispositionTourIntervalInDays";
    public const string DashboardDeleteOldPlanTourIntervalInDays = "Dashboard.Delete.OldPlanTourIntervalInDays";
    public const string DashboardDeleteProtocollEntries = "Dashboard.DeleteProtocollEntries";
    /// <summary>
    /// The widget keys nest under "Dashboard.DeliveryStatisticsWidget.". The three Ranges keys
    /// differ only by the segment before ".Ranges", so each has its own entry.
    /// </summary>
    public const string DashboardDeliveryStatisticsWidgetDeliveryRateLeistungstypIds = "Dashboard.DeliveryStatisticsWidget.DeliveryRate.LeistungstypIds";
    public const string DashboardDeliveryStatisticsWidgetMinimumDateFromToday = "Dashboard.DeliveryStatisticsWidget.MinimumDateFromToday";
    public const string DashboardDeliveryStatisticsWidgetNwsRanges = "Dashboard.DeliveryStatisticsWidget.NWS.Ranges";
    public const string DashboardDeliveryStatisticsWidgetPORanges = "Dashboard.DeliveryStatisticsWidget.PO.Ranges";
    public const string DashboardDeliveryStatisticsWidgetZARanges = "Dashboard.DeliveryStatisticsWidget.ZA.Ranges";
    public const string DashboardHiddenTours = "Dashboard.HiddenTours";
    /// <summary>
    /// This key counts in days, while "DashboardZ.Incident.SyncRangeInWeeks" below counts in weeks,
    /// and their prefixes differ. To cover the same span they must hold different numbers: 14 here
    /// matches 2 there.
    /// </summary>
    public const string DashboardIncidentSyncCutoffInDays = "Dashboard.IncidentSyncCutoffInDays";
    public const string DashboardJobtimerConfig = "Dashboard.JobtimerConfig";
    public const string DashboardLeistungenForAdditionalSetting = "Dashboard.LeistungenForAdditionalSetting";
    public const string DashboardLeistungenNiedergelegt = "Dashboard.LeistungenNiedergelegt";
    public const string DashboardLeistungenZugestellt = "Dashboard.LeistungenZugestellt";
    public const string DashboardLeistungToIgnoreAsLast = "Dashboard.LeistungToIgnoreAsLast";
    /// <summary>
    /// The three QueueReasonId keys each name one identifier as a separate entry. Nothing here
    /// keeps their stored values distinct from one another.
    /// </summary>
    public const string DashboardNoEntryByIdsQueueReasonId = "Dashboard.NoEntryByIds.QueueReasonId";
    /// <summary>
    /// This connection entry sits under the "Dashboard." prefix and is separate from the unprefixed
    /// "con..." keys.
    /// </summary>
    public const string DashboardPostgresDbConnectionString = "Dashboard.Postgres.DbConnectionString";
    public const string DashboardShipmentsMissingReceiptsQueueReasonId = "Dashboard.ShipmentsMissingReceipts.QueueReasonId";
    public const string DashboardShipmentsStockQueueReasonId = "Dashboard.ShipmentsStock.QueueReasonId";
    public const string DashboardSpecialUserConfig = "Dashboard.SpecialUserConfig";
    /// <summary>
    /// "DashboardS." here and "DashboardZ." further down are prefixes of their own, not sub-groups
    /// of "Dashboard.". A search for "Dashboard." misses them, while a plain
    /// StartsWith("Dashboard") catches all three.
    /// </summary>
    public const string DashboardSSchichtberichtAbsender = "DashboardS.Schichtbericht.Absender";
    public const string DashboardSSchichtberichtEmpfaenger = "DashboardS.Schichtbericht.Empfaenger";
    /// <summary>
    /// The base URI, password and user of this client are three separate entries under
    /// "DashboardS.", and nothing here checks that all three are set.
    /// </summary>
    public const string DashboardSSeperatorCardClientDSBaseUri = "DashboardS.SeperatorCardClient.DS.BaseURI";
    public const string DashboardSSeperatorCardClientDSPassword = "DashboardS.SeperatorCardClient.DS.Password";
    public const string DashboardSSeperatorCardClientDSUser = "DashboardS.SeperatorCardClient.DS.User";
    public const string DashboardZIgnoreOtherLeistungstypCodes = "DashboardZ.IgnoreOtherLeistungstypCodes";
    public const string DashboardZIncidentSyncRangeInWeeks = "DashboardZ.Incident.SyncRangeInWeeks";
    /// <summary>
    /// Two API key entries sit side by side under "DashboardZ.". They differ in their last segment
    /// and are stored independently.
    /// </summary>
    public const string DashboardZOpenweathermapapikey = "DashboardZ.openweathermapapikey";
    public const string DashboardZWeatherapikey = "DashboardZ.weatherapikey";
    /// <summary>
    /// Another run of unprefixed upper-case underscore keys starts here. A dotted key that happens
    /// to contain the same words is a different entry.
    /// </summary>
    public const string DBLdeSave = "DB_LDE_SAVE";
    public const string DCZielEigen = "DC_ZIEL_EIGEN";
    public const string DecisionSystemCloneUrl = "DecisionSystem.Clone.Url";
    public const string DefaultAvisiertBisIntervallTage = "DefaultAvisiertBisIntervall.Tage";
    public const string DefaultZustellPartner = "DEFAULT_ZUSTELL_PARTNER";
    /// <summary>
    /// "DMS.url" is the only key under its prefix in this class.
    /// </summary>
    public const string DmsUrl = "DMS.url";
    /// <summary>
    /// DocuScan2 keys nest up to six dotted segments. The "2" is part of the prefix, so "DocuScan."
    /// would be a different group.
    /// </summary>
    public const string DocuScan2EmailAusnahmen = "DocuScan2.Email.Ausnahmen";
    public const string DocuScan2EmailSenderAddress = "DocuScan2.Email.SenderAddress";
    /// <summary>
    /// "DocuScan2.Folders.cyvoLor" is itself a key and also the prefix of three deeper keys. All
    /// four are separate entries, and setting the parent folder does not set the three sub-folders.
    /// </summary>
    public const string DocuScan2FoldersCyvoLor = "DocuScan2.Folders.cyvoLor";
    public const string DocuScan2FoldersCyvoLorGutschriften = "DocuScan2.Folders.cyvoLor.Gutschriften";
    public const string DocuScan2FoldersCyvoLorMahnungen = "DocuScan2.Folders.cyvoLor.Mahnungen";
    public const string DocuScan2FoldersCyvoLorRechnungen = "DocuScan2.Folders.cyvoLor.Rechnungen";
    public const string DocuScan2FoldersFinanzarchiv = "DocuScan2.Folders.Finanzarchiv";
    /// <summary>
    /// "DocuScan2.Folders.PdfForms" and "DocuScan2.Pdf.Forms" further down are different entries.
    /// One fuses "PdfForms" into a folder segment; the other splits "Pdf" and "Forms".
    /// </summary>
    public const string DocuScan2FoldersPdfForms = "DocuScan2.Folders.PdfForms";
    /// <summary>
    /// The "StapelDruckBmReFax" name appears twice, here under "Folders." and later under
    /// "Projekt.Nav.Pdf.". They are two entries and can hold unrelated values.
    /// </summary>
    public const string DocuScan2FoldersStapelDruckBmReFax = "DocuScan2.Folders.StapelDruckBmReFax";
    /// <summary>
    /// The minimum ages are in minutes by name. The directory age and the file age are separate
    /// entries, so their two numbers are set independently.
    /// </summary>
    public const string DocuScan2MinimumAgeDirectoryInMinutes = "DocuScan2.MinimumAgeDirectoryInMinutes";
    public const string DocuScan2MinimumAgeFilesInMinutes = "DocuScan2.MinimumAgeFilesInMinutes";
    public const string DocuScan2NonErasableFolders = "DocuScan2.NonErasableFolders";
    public const string DocuScan2PdfForms = "DocuScan2.Pdf.Forms";
    public const string DocuScan2PdfGSPrintExePath = "DocuScan2.Pdf.GSPrintExePath";
    /// <summary>
    /// The key name is plural, but this class defines only the key, not any format for the value it
    /// names.
    /// </summary>
    public const string DocuScan2PdfPrinterMappings = "DocuScan2.Pdf.PrinterMappings";
    public const string DocuScan2Projects = "DocuScan2.Projects";
    public const string DocuScan2ProjektDeleteDoneAfter14Days = "DocuScan2.Projekt.DeleteDoneAfter14Days";
    /// <summary>
    /// The AdHoc key fuses "AdHoc" onto the last segment of the key above, so the shorter key is a
    /// prefix of the longer one.
    /// </summary>
    public const string DocuScan2ProjektLabelUndVbmKommissionierscheine = "DocuScan2.Projekt.LabelUndVBM.Kommissionierscheine";
    public const string DocuScan2ProjektLabelUndVbmKommissionierscheineAdHoc = "DocuScan2.Projekt.LabelUndVBM.KommissionierscheineAdHoc";
    /// <summary>
    /// The "DocuScan2.Projekt.Nav.Pdf." keys each name one project entry. Many differ only in fused
    /// endings such as "MitKopie" versus "OhneKopie", so they must be compared as whole strings.
    /// </summary>
    public const string DocuScan2ProjektNavPdfBmGutTorrarex = "DocuScan2.Projekt.Nav.Pdf.BmGutTorrarex";
    public const string DocuScan2ProjektNavPdfBmReTorrarex = "DocuScan2.Projekt.Nav.Pdf.BmReTorrarex";
    /// <summary>
    /// The "BmReFax..." keys all begin with the text "BmRe", so a search on that fragment also
    /// returns the "BmRe..." keys without "Fax". Only whole strings separate them.
    /// </summary>
    public const string DocuScan2ProjektNavPdfBmReFaxTorrarex = "DocuScan2.Projekt.Nav.Pdf.BmReFaxTorrarex";
    public const string DocuScan2ProjektNavPdfBmReFaxGesund = "DocuScan2.Projekt.Nav.Pdf.BmReFaxGesund";
    public const string DocuScan2ProjektNavPdfBmReFaxGsg = "DocuScan2.Projekt.Nav.Pdf.BmReFaxGsg";
    public const string DocuScan2ProjektNavPdfBmReFaxPartner = "DocuScan2.Projekt.Nav.Pdf.BmReFaxPartner";
    public const string DocuScan2ProjektNavPdfBmReFaxStandard = "DocuScan2.Projekt.Nav.Pdf.BmReFaxStandard";
    public const string DocuScan2ProjektNavPdfBmReStandard = "DocuScan2.Projekt.Nav.Pdf.BmReStandard";
    public const string DocuScan2ProjektNavPdfGutMitKopie = "DocuScan2.Projekt.Nav.Pdf.GutMitKopie";
    public const string DocuScan2ProjektNavPdfGutOhneKopie = "DocuScan2.Projekt.Nav.Pdf.GutOhneKopie";
    public const string DocuScan2ProjektNavPdfKopie = "DocuScan2.Projekt.Nav.Pdf.Kopie";
    public const string DocuScan2ProjektNavPdfNurDruck = "DocuScan2.Projekt.Nav.Pdf.NurDruck";
    /// <summary>
    /// These two keys add an extra segment after "Pdf.", so they are one level deeper than their
    /// neighbours in the same group.
    /// </summary>
    public const string DocuScan2ProjektNavPdfValdafenLogistikGutschriften = "DocuScan2.Projekt.Nav.Pdf.ValdafenLogistik.Gutschriften";
    public const string DocuScan2ProjektNavPdfValdafenLogistikRechnungen = "DocuScan2.Projekt.Nav.Pdf.ValdafenLogistik.Rechnungen";
    public const string DocuScan2ProjektNavPdfReMitKopie = "DocuScan2.Projekt.Nav.Pdf.ReMitKopie";
    public const string DocuScan2ProjektNavPdfReOhneKopie = "DocuScan2.Projekt.Nav.Pdf.ReOhneKopie";
    public const string DocuScan2ProjektNavPdfReportFiles = "DocuScan2.Projekt.Nav.Pdf.ReportFiles";
    /// <summary>
    /// The four Sr keys cover each combination of "MitBeilage"/"OhneBeilage" with
    /// "MitKopie"/"OhneKopie", giving 2 × 2 = 4 entries.
    /// </summary>
    public const string DocuScan2ProjektNavPdfSrMitBeilageMitKopie = "DocuScan2.Projekt.Nav.Pdf.SrMitBeilageMitKopie";
    public const string DocuScan2ProjektNavPdfSrMitBeilageOhneKopie = "DocuScan2.Projekt.Nav.Pdf.SrMitBeilageOhneKopie";
    public const string DocuScan2ProjektNavPdfSrOhneBeilageMitKopie = "DocuScan2.Projekt.Nav.Pdf.SrOhneBeilageMitKopie";
    public const string DocuScan2ProjektNavPdfSrOhneBeilageOhneKopie = "DocuScan2.Projekt.Nav.Pdf.SrOhneBeilageOhneKopie";
    public const string DocuScan2ProjektNavPdfStapelDruckBmReFax = "DocuScan2.Projekt.Nav.Pdf.StapelDruckBmReFax";
    /// <summary>
    /// The RefreshPeriod keys name no unit, unlike the MinimumAge keys above, which name minutes.
    /// Each job has its own period entry.
    /// </summary>
    public const string DocuScan2RefreshPeriodCollectNewFiles = "DocuScan2.RefreshPeriodCollectNewFiles";
    public const string DocuScan2RefreshPeriodDocumentImportJob = "DocuScan2.RefreshPeriodDocumentImportJob";
    public const string DocuScan2RefreshPeriodPzuDigitCleanUpJob = "DocuScan2.RefreshPeriodPzuDigitCleanUpJob";
    public const string DocuScan2RefreshPeriodPzuDigitImportJob = "DocuScan2.RefreshPeriodPzuDigitImportJob";
    /// <summary>
    /// The retention time names no unit either. It and the PzuDigit refresh periods above are
    /// separate entries.
    /// </summary>
    public const string DocuScan2RetentionTimePzuDigit = "DocuScan2.RetentionTimePzuDigit";
    /// <summary>
    /// No other DocuScan2 key names an error mailing list, so this class defines only this one for
    /// the group despite the "Secondary" wording.
    /// </summary>
    public const string DocuScan2SecondaryErrorMailingList = "DocuScan2.SecondaryErrorMailingList";
    public const string DpagDC = "DPAG_DC";
    public const string DpagPartnernr = "DPAG_PARTNERNR";
    /// <summary>
    /// "Dummykunde" and "Testkunde" further down are single-word keys with no prefix. Their capital
    /// first letter is part of the text.
    /// </summary>
    public const string Dummykunde = "Dummykunde";
    /// <summary>
    /// Keys in this group start with "cyvolorBackend" (lower-case l). Others start with
    /// "cyvoLorBackend" (capital L), for example CyvoLorBackendCallbackTimeoutMinutes. The member names hide that difference.
    /// Whether both spellings reach the same entry depends on how the store compares keys, so a new
    /// key has to copy the exact prefix of the entry it belongs with.
    /// </summary>
    public const string CyvolorBackendAdminUrl = "cyvolorBackend.admin.url";
    /// <summary>
    /// The AES key and IV are two entries under the same prefix. This class does not tie them
    /// together, so nothing here checks that both exist or that their sizes fit AES, which uses a
    /// 16-byte IV with a 16-, 24- or 32-byte key.
    /// </summary>
    public const string CyvolorBackendAesIV = "cyvolorBackend.aesIV";
    public const string CyvolorBackendAesKey = "cyvolorBackend.aesKey";
    public const string CyvolorBackendAllowedFileTypes = "cyvolorBackend.allowedFileTypes";
    /// <summary>
    /// The two API URL keys differ only in the digits of their segment. They are separate entries,
    /// and neither falls back to the other.
    /// </summary>
    public const string CyvolorBackendApi095Url = "cyvolorBackend.API095.url";
    public const string CyvolorBackendApi100Url = "cyvolorBackend.API100.url";
    /// <summary>
    /// This key and CyvolorBackendAuthentificationSecretKey differ only in "Authentication" versus "Authentification".
    /// They are two distinct strings and so two distinct settings.
    /// </summary>
    public const string CyvolorBackendAuthenticationSecretKey = "cyvolorBackend.Authentication.SecretKey";
    /// <summary>
    /// Kept apart from CyvolorBackendAuthenticationSecretKey; see there. Merging the two constants would make one caller read
    /// the other's secret entry.
    /// </summary>
    public const string CyvolorBackendAuthentificationSecretKey = "cyvolorBackend.Authentification.SecretKey";
    public const string CyvolorBackendAuthServiceUrl = "cyvolorBackend.AuthService.url";
    /// <summary>
    /// The bcdgTransfer group has a nested "ftp." sub-group with its own password, user name, port
    /// and server. Beside it, a password, user and URL sit directly under "bcdgTransfer.", so
    /// "bcdgTransfer.ftp.password" and "bcdgTransfer.password" are two entries that can differ.
    /// </summary>
    public const string CyvolorBackendBcdgTransferFtpPassword = "cyvolorBackend.bcdgTransfer.ftp.password";
    /// <summary>
    /// The port is stored as text under its own key. Nothing here restricts it to the 1 to 65535
    /// range that TCP ports allow.
    /// </summary>
    public const string CyvolorBackendBcdgTransferFtpPort = "cyvolorBackend.bcdgTransfer.ftp.port";
    public const string CyvolorBackendBcdgTransferFtpRootPrefix = "cyvolorBackend.bcdgTransfer.ftp.rootPrefix";
    public const string CyvolorBackendBcdgTransferFtpServerName = "cyvolorBackend.bcdgTransfer.ftp.serverName";
    public const string CyvolorBackendBcdgTransferFtpType = "cyvolorBackend.bcdgTransfer.ftp.type";
    public const string CyvolorBackendBcdgTransferFtpUserName = "cyvolorBackend.bcdgTransfer.ftp.userName";
    /// <summary>
    /// The two extension keys are independent entries, and this class does not ensure that they
    /// hold different extensions.
    /// </summary>
    public const string CyvolorBackendBcdgTransferImportDoneFileExtension = "cyvolorBackend.bcdgTransfer.importDoneFileExtension";
    public const string CyvolorBackendBcdgTransferImportFileExtension = "cyvolorBackend.bcdgTransfer.importFileExtension";
    public const string CyvolorBackendBcdgTransferImportPath = "cyvolorBackend.bcdgTransfer.importPath";
    public const string CyvolorBackendBcdgTransferPassword = "cyvolorBackend.bcdgTransfer.password";
    public const string CyvolorBackendBcdgTransferUrl = "cyvolorBackend.bcdgTransfer.url";
    public const string CyvolorBackendBcdgTransferUser = "cyvolorBackend.bcdgTransfer.user";
    /// <summary>
    /// The broadcasting URL pair appears twice: "broadcasting.client.url" and "broadcasting.url"
    /// here, and "Core.BroadcastingService.client.url" and "Core.BroadcastingService.url" below.
    /// All four are separate entries.
    /// </summary>
    public const string CyvolorBackendBroadcastingClientUrl = "cyvolorBackend.broadcasting.client.url";
    public const string CyvolorBackendBroadcastingUrl = "cyvolorBackend.broadcasting.url";
    /// <summary>
    /// Capital "L" prefix; see the note above CyvolorBackendAdminUrl about the two spellings.
    /// </summary>
    public const string CyvoLorBackendCallbackTimeoutMinutes = "cyvoLorBackend.CallbackTimeoutMinutes";
    /// <summary>
    /// The "Core." keys use "UserName" and "UserPassword" under "BackendService", where most other
    /// groups use "User" and "Password".
    /// </summary>
    public const string CyvolorBackendCoreBackendServiceUserName = "cyvolorBackend.Core.BackendService.UserName";
    public const string CyvolorBackendCoreBackendServiceUserPassword = "cyvolorBackend.Core.BackendService.UserPassword";
    public const string CyvolorBackendCoreBroadcastingServiceClientUrl = "cyvolorBackend.Core.BroadcastingService.client.url";
    public const string CyvolorBackendCoreBroadcastingServiceUrl = "cyvolorBackend.Core.BroadcastingService.url";
    public const string CyvolorBackendCoreFrontendServiceUrl = "cyvolorBackend.Core.FrontendService.url";
    /// <summary>
    /// The FrontendService has both a ".url" and a ".wsdl" key. They are separate entries, so
    /// changing the service address leaves the ".wsdl" entry as it was.
    /// </summary>
    public const string CyvolorBackendCoreFrontendServiceWsdl = "cyvolorBackend.Core.FrontendService.wsdl";
    public const string CyvolorBackendCoreRestApiServiceUrl = "cyvolorBackend.Core.RestApiService.url";
    /// <summary>
    /// The report keys pair a subject with a "Zeit" entry, and the weekly report adds a DayOfWeek
    /// key. None of them carries a default here.
    /// </summary>
    public const string CyvoLorBackendDailyReportSubject = "cyvoLorBackend.dailyReport.subject";
    public const string CyvoLorBackendDailyReportZeit = "cyvoLorBackend.dailyReport.Zeit";
    /// <summary>
    /// The archive and delete day counts are two entries. Nothing here requires that a count such
    /// as 30 days to archive stay below, say, 90 days to delete.
    /// </summary>
    public const string CyvoLorBackendDaysToArchive = "cyvoLorBackend.daysToArchive";
    public const string CyvoLorBackendDaysToDelete = "cyvoLorBackend.daysToDelete";
    public const string CyvolorBackendDbfilesUrl = "cyvolorBackend.dbfiles.url";
    /// <summary>
    /// "cyvoLorBackend.dburl" sits next to "cyvolorBackend.dbfiles.url". The two differ
    /// in the case of the prefix as well as in the suffix.
    /// </summary>
    public const string CyvoLorBackendDburl = "cyvoLorBackend.dburl";
    public const string CyvolorBackendDefaultKlischee = "cyvolorBackend.defaultKlischee";
    public const string CyvoLorBackendExportToNavisionQuartzExpr = "cyvoLorBackend.ExportToNavision.QuartzExpr";
    public const string CyvolorBackendFaultNotificationEmailSubject = "cyvolorBackend.FaultNotificationEmail.subject";
    /// <summary>
    /// The key text ends in "localFlder", matching the member name. A lookup has to use that exact
    /// spelling to hit the stored entry.
    /// </summary>
    public const string CyvolorBackendFtpReportLocalFlder = "cyvolorBackend.FtpReport.localFlder";
    public const string CyvolorBackendFtpReportPassword = "cyvolorBackend.FtpReport.Password";
    /// <summary>
    /// This key differs from "cyvolorBackend.FtpReport.Password" above in two places: the L in the
    /// prefix and the F in "ftpReport". The FtpReport keys thus span two prefixes and two segment
    /// spellings, and each must be copied exactly.
    /// </summary>
    public const string CyvoLorBackendFtpReportQuartzExpr = "cyvoLorBackend.ftpReport.QuartzExpr";
    public const string CyvolorBackendFtpReportServername = "cyvolorBackend.FtpReport.Servername";
    public const string CyvolorBackendFtpReportServerport = "cyvolorBackend.FtpReport.Serverport";
    public const string CyvolorBackendFtpReportUsername = "cyvolorBackend.FtpReport.Username";
    public const string CyvoLorBackendFtpReportZeit = "cyvoLorBackend.ftpReport.Zeit";
    /// <summary>
    /// Zip grouping has three limits by name: a timespan in minutes, a file count and a size in
    /// megabytes. They are separate entries.
    /// </summary>
    public const string CyvoLorBackendGroupZipTimespanMinutes = "cyvoLorBackend.groupZipTimespanMinutes";
    public const string CyvoLorBackendMaxDaysToWaitCulStatus = "cyvoLorBackend.MaxDaysToWaitCULStatus";
    public const string CyvoLorBackendMaxZipDateiCount = "cyvoLorBackend.maxZipDateiCount";
    public const string CyvoLorBackendMaxZipDateiMb = "cyvoLorBackend.maxZipDateiMb";
    /// <summary>
    /// The minimal file size is in bytes by name, whereas the zip size above is in megabytes. A
    /// stored 1024 therefore means 1 KB under this key but 1 GB under that one.
    /// </summary>
    public const string CyvoLorBackendMinimalFileSizeInBytes = "cyvoLorBackend.MinimalFileSizeInBytes";
    /// <summary>
    /// "Schrink" is spelled this way in both the member name and the value. The value is what must
    /// match the store.
    /// </summary>
    public const string CyvoLorBackendMinSizeToSchrinkPdf = "cyvoLorBackend.MinSizeToSchrinkPdf";
    public const string CyvolorBackendNotificationEmailSender = "cyvolorBackend.notificationEmail.sender";
    public const string CyvolorBackendNotificationEmailSubject = "cyvolorBackend.notificationEmail.subject";
    public const string CyvolorBackendNotificationSendBackEmailSubject = "cyvolorBackend.notificationSendBackEmail.subject";
    public const string CyvoLorBackendNotPrintedDocumentsEmailQuartzExpr = "cyvoLorBackend.notPrintedDocumentsEmail.QuartzExpr";
    public const string CyvoLorBackendNotPrintedDocumentsEmailSubject = "cyvoLorBackend.notPrintedDocumentsEmail.Subject";
    public const string CyvoLorBackendNotPrintedDocumentsEmailZeit = "cyvoLorBackend.notPrintedDocumentsEmail.Zeit";
    public const string CyvoLorBackendNumBackendService = "cyvoLorBackend.numBackendService";
    /// <summary>
    /// The PrintTransfer keys form two parallel groups with the same six suffixes. Each suffix
    /// exists once per group, so a third group would need all six keys.
    /// </summary>
    public const string CyvolorBackendPrintTransferDpagImportDoneFileExtension = "cyvolorBackend.PrintTransfer.DPAG.importDoneFileExtension";
    public const string CyvolorBackendPrintTransferDpagImportFileExtension = "cyvolorBackend.PrintTransfer.DPAG.importFileExtension";
    public const string CyvolorBackendPrintTransferDpagImportPath = "cyvolorBackend.PrintTransfer.DPAG.importPath";
    public const string CyvolorBackendPrintTransferDpagPassword = "cyvolorBackend.PrintTransfer.DPAG.password";
    public const string CyvolorBackendPrintTransferDpagUrl = "cyvolorBackend.PrintTransfer.DPAG.url";
    public const string CyvolorBackendPrintTransferDpagUser = "cyvolorBackend.PrintTransfer.DPAG.user";
    public const string CyvolorBackendPrintTransferInternationalImportDoneFileExtension = "cyvolorBackend.PrintTransfer.International.importDoneFileExtension";
    public const string CyvolorBackendPrintTransferInternationalImportFileExtension = "cyvolorBackend.PrintTransfer.International.importFileExtension";
    public const string CyvolorBackendPrintTransferInternationalImportPath = "cyvolorBackend.PrintTransfer.International.importPath";
    public const string CyvolorBackendPrintTransferInternationalPassword = "cyvolorBackend.PrintTransfer.International.password";
    public const string CyvolorBackendPrintTransferInternationalUrl = "cyvolorBackend.PrintTransfer.International.url";
    public const string CyvolorBackendPrintTransferInternationalUser = "cyvolorBackend.PrintTransfer.International.user";
    /// <summary>
    /// The reprocess interval names minutes. It is separate from
    /// CyvoLorBackendCallbackTimeoutMinutes, which also counts minutes.
    /// </summary>
    public const string CyvoLorBackendReprocessErrorDocumentsIntervalMinutes = "cyvoLorBackend.reprocessErrorDocuments.IntervalMinutes";
    public const string CyvoLorBackendRestApiBaseAddress = "cyvoLorBackend.RestApi.BaseAddress";
    public const string CyvoLorBackendSupportEmailList = "cyvoLorBackend.support.emailList";
    /// <summary>
    /// The queue length and the events-per-mail limit are counts with no unit. The two free-space
    /// keys below name "Mb" and "Percent".
    /// </summary>
    public const string CyvoLorBackendSupportMaxAllowedQueueLength = "cyvoLorBackend.support.MaxAllowedQueueLength";
    public const string CyvoLorBackendSupportMaxEventsInMail = "cyvoLorBackend.support.MaxEventsInMail";
    /// <summary>
    /// Free space has two thresholds, one in megabytes and one in percent. On a 200000 MB disk, 10
    /// percent is 20000 MB, so the two entries can disagree, and this class does not decide between
    /// them.
    /// </summary>
    public const string CyvoLorBackendSupportMinAllowedFreeSpaceMb = "cyvoLorBackend.support.MinAllowedFreeSpace_Mb";
    public const string CyvoLorBackendSupportMinAllowedFreeSpacePercent = "cyvoLorBackend.support.MinAllowedFreeSpace_Percent";
    public const string CyvolorBackendTargetPdfVersion = "cyvolorBackend.targetPDFVersion";
    public const string CyvolorBackendTokenSecretKey = "cyvolorBackend.TokenSecretKey";
    public const string CyvolorBackendTrackingUrl = "cyvolorBackend.trackingUrl";
    public const string CyvolorBackendWebcustomerFrankingObjectDmc = "cyvolorBackend.Webcustomer.FrankingObjectDMC";
    public const string CyvolorBackendWebcustomerIgnoreAdressError = "cyvolorBackend.Webcustomer.IgnoreAdressError";
    /// <summary>
    /// The weekly report day is one entry. Nothing here fixes whether its value is a day name or a
    /// number.
    /// </summary>
    public const string CyvoLorBackendWeeklyReportDayOfWeek = "cyvoLorBackend.weeklyReport.DayOfWeek";
    public const string CyvoLorBackendWeeklyReportSubject = "cyvoLorBackend.weeklyReport.subject";
    public const string CyvoLorBackendWeeklyReportZeit = "cyvoLorBackend.weeklyReport.Zeit";
    /// <summary>
    /// The cyvoLorClient keys end in "BaseURL" with upper-case "URL", unlike the ".url" keys of the
    /// backend. Each client has its own base address entry.
    /// </summary>
    public const string CyvoLorClientAuthenticationClientBaseUrl = "cyvoLorClient.AuthenticationClient.BaseURL";
    public const string CyvoLorClientCustomersClientBaseUrl = "cyvoLorClient.CustomersClient.BaseURL";
    public const string CyvoLorClientDocumentsClientBaseUrl = "cyvoLorClient.DocumentsClient.BaseURL";
    public const string CyvoLorClientJobsClientBaseUrl = "cyvoLorClient.JobsClient.BaseURL";
    /// <summary>
    /// "cyvoLor." is a third prefix beside "cyvolorBackend." and "cyvoLorBackend.". The RestApi
    /// certificate keys below use yet another one, "cyvolor.", with a lower-case l.
    /// </summary>
    public const string CyvoLorDecisionSystemUrl = "cyvoLor.DecisionSystem.URL";
    public const string CyvoLorIntegrationFrontend = "cyvoLor.Integration.Frontend";
    public const string CyvoLorIntegrationFrontendCode = "cyvoLor.Integration.FrontendCode";
    /// <summary>
    /// The Notify URL, user name and password are separate entries under "cyvoLor.Integration.".
    /// "Frontend" above is a prefix of "FrontendCode", so those two are told apart only by
    /// whole-string comparison.
    /// </summary>
    public const string CyvoLorIntegrationNotifyPassword = "cyvoLor.Integration.NotifyPassword";
    public const string CyvoLorIntegrationNotifyUrl = "cyvoLor.Integration.NotifyUrl";
    public const string CyvoLorIntegrationNotifyUsername = "cyvoLor.Integration.NotifyUsername";
    public const string CyvoLorLogPath = "cyvoLor.logPath";
    /// <summary>
    /// The certificate file name and its password are separate entries. Nothing here checks that
    /// the password fits the file named by the other key.
    /// </summary>
    public const string CyvolorRestApiCertificateFileName = "cyvolor.RestApi.Certificate.FileName";
    public const string CyvolorRestApiCertificatePassword = "cyvolor.RestApi.Certificate.Password";
    public const string CyvoLorRestApiSwaggerRootUrl = "cyvoLor.RestApi.Swagger.RootUrl";
    /// <summary>
    /// The eCollect values start with a lower-case "e", while the member names start with
    /// "ECollect". The value, not the member name, shows the key's casing.
    /// </summary>
    public const string ECollectAdminDefaultAbteilung = "eCollect.admin.defaultAbteilung";
    public const string ECollectConnectionUrl = "eCollect.connectionURL";
    /// <summary>
    /// The age limits under "eCollect.EConnect." mostly name minutes, but
    /// MinimumAgeFileCommitProcessJob names no unit at all.
    /// </summary>
    public const string ECollectEConnectMaximumAgeUnprocessedFilesInMinutes = "eCollect.EConnect.MaximumAgeUnprocessedFilesInMinutes";
    public const string ECollectEConnectMinimumAgeFileCommitProcessJob = "eCollect.EConnect.MinimumAgeFileCommitProcessJob";
    public const string ECollectEConnectMinimumAgeFilesInMinutes = "eCollect.EConnect.MinimumAgeFilesInMinutes";
    /// <summary>
    /// "RefreschPeriodAutoloeschung" keeps that spelling in the value. Its neighbours use
    /// "RefreshPeriod...", so these keys cannot be built by a shared prefix plus suffix.
    /// </summary>
    public const string ECollectEConnectRefreschPeriodAutoloeschung = "eCollect.EConnect.RefreschPeriodAutoloeschung";
    public const string ECollectEConnectRefreshPeriodCollectDirectories = "eCollect.EConnect.RefreshPeriodCollectDirectories";
    public const string ECollectEConnectRefreshPeriodMainEConnectJob = "eCollect.EConnect.RefreshPeriodMainEConnectJob";
    public const string ECollectEConnectUnprocessedFilesExtensions = "eCollect.EConnect.UnprocessedFilesExtensions";
    public const string ECollectEConnectUrl = "eCollect.EConnect.URL";
    /// <summary>
    /// The value contains "Vefalldauer" exactly as written. The FTP key ECollectFtpVefalldauerFurDoneVerzeichnisInDays repeats the
    /// same spelling under a different prefix.
    /// </summary>
    public const string ECollectEConnectVefalldauerFurDoneVerzeichnisInDays = "eCollect.EConnect.VefalldauerFurDoneVerzeichnisInDays";
    /// <summary>
    /// The FTP group names several file extensions in separate keys ("AdressdateiErweiterung",
    /// "ErlaubtDateierweiterung", "TemplateErweiterung"). Nothing here keeps them consistent with
    /// one another.
    /// </summary>
    public const string ECollectFtpAdressdateiErweiterung = "eCollect.FTP.AdressdateiErweiterung";
    public const string ECollectFtpAutoloeschung = "eCollect.FTP.Autoloeschung";
    public const string ECollectFtpBatchSize = "eCollect.FTP.BatchSize";
    public const string ECollectFtpChilkatKey = "eCollect.FTP.ChilkatKey";
    public const string ECollectFtpErlaubtDateierweiterung = "eCollect.FTP.ErlaubtDateierweiterung";
    /// <summary>
    /// The minimum and maximum file sizes in bytes are two entries, and nothing here checks that
    /// the minimum is below the maximum. With 100 stored as the minimum and 50 as the maximum, no
    /// file could satisfy both bounds.
    /// </summary>
    public const string ECollectFtpMaximalFileSizeInBytes = "eCollect.FTP.MaximalFileSizeInBytes";
    public const string ECollectFtpMinimalFileSizeInBytes = "eCollect.FTP.MinimalFileSizeInBytes";
    public const string ECollectFtpMinimumAgeFilesInMinutes = "eCollect.FTP.MinimumAgeFilesInMinutes";
    /// <summary>
    /// The number of parallel connections is a count only by name, and this class sets no upper
    /// bound.
    /// </summary>
    public const string ECollectFtpParallelConnections = "eCollect.FTP.ParallelConnections";
    /// <summary>
    /// The value has upper-case "FTP" in "RefreshPeriodMainFTPJob", while the member name writes
    /// "Ftp". The value decides the lookup.
    /// </summary>
    public const string ECollectFtpRefreshPeriodMainFtpJob = "eCollect.FTP.RefreshPeriodMainFTPJob";
    public const string ECollectFtpRootFileServerDirectory = "eCollect.FTP.RootFileServerDirectory";
    public const string ECollectFtpTemplateErweiterung = "eCollect.FTP.TemplateErweiterung";
    public const string ECollectFtpVefalldauerFurDoneVerzeichnisInDays = "eCollect.FTP.VefalldauerFurDoneVerzeichnisInDays";
    public const string ECollectIntegrationCyvoLorPassword = "eCollect.Integration.cyvoLor.Password";
    public const string ECollectIntegrationCyvoLorUserName = "eCollect.Integration.cyvoLor.UserName";
    /// <summary>
    /// The log schedule and log path are separate entries under "eCollect.LOG.", which is written
    /// with upper-case "LOG".
    /// </summary>
    public const string ECollectLogDeleteOldLogSchedule = "eCollect.LOG.DeleteOldLogSchedule";
    public const string ECollectLogPath = "eCollect.LOG.Path";
    public const string ECollectMaximumCountFilesPerJob = "eCollect.MaximumCountFilesPerJob";
    /// <summary>
    /// The "pinftp." keys form a sub-group apart from "eCollect.FTP.", with different casing, and
    /// each has its own port and server name entries.
    /// </summary>
    public const string ECollectPinftpPassivModus = "eCollect.pinftp.passivModus";
    public const string ECollectPinftpPort = "eCollect.pinftp.port";
    public const string ECollectPinftpServerName = "eCollect.pinftp.serverName";
    public const string EdifactTrackingPfad = "EdifactTracking.pfad";
    public const string EdifactTrackingTageZurueck = "EdifactTracking.tageZurueck";
    /// <summary>
    /// The logging keys split into an APM URL and a Logs sub-group with URL, index prefix, user and
    /// password. The two URLs are separate entries.
    /// </summary>
    public const string ElasticApmUrl = "Elastic.Apm.Url";
    public const string ElasticLogsIndexPrefix = "Elastic.Logs.IndexPrefix";
    public const string ElasticLogsPassword = "Elastic.Logs.Password";
    public const string ElasticLogsUrl = "Elastic.Logs.Url";
    public const string ElasticLogsUser = "Elastic.Logs.User";
    public const string ExchangeServer = "EXCHANGE_SERVER";
    /// <summary>
    /// The FtpDirectoryCheckModule keys nest an "ftp." segment. Its five entries are separate from
    /// the "ftp." sub-groups of SendungsExportModul and SendungsImportModul, even though the last
    /// segments match.
    /// </summary>
    public const string ExternalSyncFtpDirectoryCheckModuleFtpFolderToCheck = "ExternalSync.FtpDirectoryCheckModule.ftp.FolderToCheck";
    public const string ExternalSyncFtpDirectoryCheckModuleFtpPassword = "ExternalSync.FtpDirectoryCheckModule.ftp.Password";
    public const string ExternalSyncFtpDirectoryCheckModuleFtpPort = "ExternalSync.FtpDirectoryCheckModule.ftp.Port";
    public const string ExternalSyncFtpDirectoryCheckModuleFtpUrl = "ExternalSync.FtpDirectoryCheckModule.ftp.URL";
    public const string ExternalSyncFtpDirectoryCheckModuleFtpUser = "ExternalSync.FtpDirectoryCheckModule.ftp.User";
    /// <summary>
    /// The Export and Import segments of this module each have their own Customer key, so export
    /// and import can use different customers.
    /// </summary>
    public const string ExternalSyncGlsExportCustomer = "ExternalSync.GLS.Export.Customer";
    public const string ExternalSyncGlsImportAbbreviateStrasseToStr = "ExternalSync.GLS.Import.AbbreviateStrasseToStr";
    public const string ExternalSyncGlsImportCustomer = "ExternalSync.GLS.Import.Customer";
    public const string ExternalSyncGlsImportPassword = "ExternalSync.GLS.Import.Password";
    public const string ExternalSyncGlsImportPath = "ExternalSync.GLS.Import.Path";
    public const string ExternalSyncGlsImportUserName = "ExternalSync.GLS.Import.UserName";
    public const string ExternalSyncGlsTrackingModuleGlsCulMapping = "ExternalSync.GLSTrackingModule.GLS_CUL_Mapping";
    /// <summary>
    /// "NCountDays" keeps the upper-case N before "Count". The number of days itself is in the
    /// stored value.
    /// </summary>
    public const string ExternalSyncGlsTrackingModuleNCountDays = "ExternalSync.GLSTrackingModule.NCountDays";
    public const string ExternalSyncGlsTrackingModulePassword = "ExternalSync.GLSTrackingModule.Password";
    public const string ExternalSyncGlsTrackingModulePositionDC = "ExternalSync.GLSTrackingModule.PositionDC";
    public const string ExternalSyncGlsTrackingModuleQuelleNum = "ExternalSync.GLSTrackingModule.QuelleNum";
    public const string ExternalSyncGlsTrackingModuleUrl = "ExternalSync.GLSTrackingModule.URL";
    public const string ExternalSyncGlsTrackingModuleUser = "ExternalSync.GLSTrackingModule.User";
    /// <summary>
    /// ExternalSync keys group by module name. The module segment is case-sensitive text too, for
    /// example "pririLixImportModule" starts with a lower-case letter.
    /// </summary>
    public const string ExternalSyncIxtevoImportModuleDsSortItemsUrl = "ExternalSync.IxtevoImportModule.ds.sortItemsUrl";
    /// <summary>
    /// This module has a "ds.sortItemsUrl" key that the other import modules lack. The same suffix
    /// also appears under SendungsExportModul, where it is a separate entry.
    /// </summary>
    public const string ExternalSyncIxtevoImportModuleFileProcessedExtension = "ExternalSync.IxtevoImportModule.FileProcessedExtension";
    public const string ExternalSyncIxtevoImportModulePassword = "ExternalSync.IxtevoImportModule.Password";
    public const string ExternalSyncIxtevoImportModuleSearchFileExtension = "ExternalSync.IxtevoImportModule.SearchFileExtension";
    public const string ExternalSyncIxtevoImportModuleSourceFolder = "ExternalSync.IxtevoImportModule.SourceFolder";
    public const string ExternalSyncIxtevoImportModuleUsername = "ExternalSync.IxtevoImportModule.Username";
    /// <summary>
    /// Lower-case "pririLixImportModule" is kept as it appears in the stored key.
    /// </summary>
    public const string ExternalSyncPririLixImportModuleFileProcessedExtension = "ExternalSync.pririLixImportModule.FileProcessedExtension";
    public const string ExternalSyncPririLixImportModulePassword = "ExternalSync.pririLixImportModule.Password";
    public const string ExternalSyncPririLixImportModuleSearchFileExtension = "ExternalSync.pririLixImportModule.SearchFileExtension";
    public const string ExternalSyncPririLixImportModuleSourceFolder = "ExternalSync.pririLixImportModule.SourceFolder";
    public const string ExternalSyncPririLixImportModuleUsername = "ExternalSync.pririLixImportModule.Username";
    /// <summary>
    /// The three import modules share five suffixes: FileProcessedExtension, Password,
    /// SearchFileExtension, SourceFolder and Username. Each module has its own copy under its own
    /// segment, so a new module needs all five, spelled with "Username" rather than "UserName" or
    /// "User".
    /// </summary>
    public const string ExternalSyncRebuyImportModuleFileProcessedExtension = "ExternalSync.RebuyImportModule.FileProcessedExtension";
    public const string ExternalSyncRebuyImportModulePassword = "ExternalSync.RebuyImportModule.Password";
    public const string ExternalSyncRebuyImportModuleSearchFileExtension = "ExternalSync.RebuyImportModule.SearchFileExtension";
    public const string ExternalSyncRebuyImportModuleSourceFolder = "ExternalSync.RebuyImportModule.SourceFolder";
    public const string ExternalSyncRebuyImportModuleUsername = "ExternalSync.RebuyImportModule.Username";
    /// <summary>
    /// SendungsExportModul and SendungsImportModul each carry their own FTP host, port, user and
    /// password keys. Export and import can therefore point at different servers.
    /// </summary>
    public const string ExternalSyncSendungsExportModulCulUser = "ExternalSync.SendungsExportModul.cul.User";
    /// <summary>
    /// The "ds." keys of the export module use "userName" and "password" with lower-case starts,
    /// while its "ftp." keys use "User" and "Password". Both casings are part of the strings.
    /// </summary>
    public const string ExternalSyncSendungsExportModulDsAdminUrl = "ExternalSync.SendungsExportModul.ds.adminUrl";
    public const string ExternalSyncSendungsExportModulDsBaseUrl = "ExternalSync.SendungsExportModul.ds.BaseUrl";
    public const string ExternalSyncSendungsExportModulDsPassword = "ExternalSync.SendungsExportModul.ds.password";
    public const string ExternalSyncSendungsExportModulDsRawDecisionUrl = "ExternalSync.SendungsExportModul.ds.RawDecisionUrl";
    public const string ExternalSyncSendungsExportModulDsSortItemsUrl = "ExternalSync.SendungsExportModul.ds.sortItemsUrl";
    public const string ExternalSyncSendungsExportModulDsUserName = "ExternalSync.SendungsExportModul.ds.userName";
    /// <summary>
    /// DestinationFolder and LocalFolder are separate entries. The export module has no
    /// SourceFolder key, while the import module below has one and no destination.
    /// </summary>
    public const string ExternalSyncSendungsExportModulFtpDestinationFolder = "ExternalSync.SendungsExportModul.ftp.DestinationFolder";
    public const string ExternalSyncSendungsExportModulFtpLocalFolder = "ExternalSync.SendungsExportModul.ftp.LocalFolder";
    public const string ExternalSyncSendungsExportModulFtpPassword = "ExternalSync.SendungsExportModul.ftp.Password";
    public const string ExternalSyncSendungsExportModulFtpPort = "ExternalSync.SendungsExportModul.ftp.Port";
    public const string ExternalSyncSendungsExportModulFtpUrl = "ExternalSync.SendungsExportModul.ftp.URL";
    public const string ExternalSyncSendungsExportModulFtpUser = "ExternalSync.SendungsExportModul.ftp.User";
    /// <summary>
    /// MaxArchiveAge names no unit. Its "local." segment sets it apart from the "ftp." keys of the
    /// same module.
    /// </summary>
    public const string ExternalSyncSendungsExportModulLocalMaxArchiveAge = "ExternalSync.SendungsExportModul.local.MaxArchiveAge";
    /// <summary>
    /// The import module's "cul." keys add BatchSize and QuelleNumber, which the export module
    /// lacks. Each module has a "cul.User" entry of its own.
    /// </summary>
    public const string ExternalSyncSendungsImportModulCulBatchSize = "ExternalSync.SendungsImportModul.cul.BatchSize";
    public const string ExternalSyncSendungsImportModulCulQuelleNumber = "ExternalSync.SendungsImportModul.cul.QuelleNumber";
    public const string ExternalSyncSendungsImportModulCulUser = "ExternalSync.SendungsImportModul.cul.User";
    public const string ExternalSyncSendungsImportModulFtpPassword = "ExternalSync.SendungsImportModul.ftp.Password";
    public const string ExternalSyncSendungsImportModulFtpPort = "ExternalSync.SendungsImportModul.ftp.Port";
    public const string ExternalSyncSendungsImportModulFtpSourceFolder = "ExternalSync.SendungsImportModul.ftp.SourceFolder";
    public const string ExternalSyncSendungsImportModulFtpUrl = "ExternalSync.SendungsImportModul.ftp.URL";
    public const string ExternalSyncSendungsImportModulFtpUser = "ExternalSync.SendungsImportModul.ftp.User";
    public const string FirmaKundentrennkarte = "FIRMA_KUNDENTRENNKARTE";
    public const string GrundAdrSO = "GrundAdrSO";
    /// <summary>
    /// This connector group has a base address and a web host at its top level and an API base URL
    /// under a nested segment. That makes three address entries, none derived from another.
    /// </summary>
    public const string JedoxConnectorBaseAddress = "JedoxConnector.BaseAddress";
    public const string JedoxConnectorJedoxApiBaseUrl = "JedoxConnector.JedoxApi.BaseURL";
    public const string JedoxConnectorJedoxApiPassword = "JedoxConnector.JedoxApi.Password";
    public const string JedoxConnectorJedoxApiUser = "JedoxConnector.JedoxApi.User";
    public const string JedoxConnectorJedoxDatabase = "JedoxConnector.Jedox.Database";
    public const string JedoxConnectorWebHost = "JedoxConnector.WebHost";
    /// <summary>
    /// The "Koko." keys mix lower-case and upper-case last segments, for example
    /// "bbhbilderfallback" and "AdressDropDown". Each casing is part of its key.
    /// </summary>
    public const string KokoAdressDropDown = "Koko.AdressDropDown";
    public const string KokoAnzahlAnonymeSendungenMelden = "Koko.AnzahlAnonymeSendungenMelden";
    public const string KokoAuftragsnummerquelle = "Koko.Auftragsnummerquelle";
    public const string KokoAuftragsnummervorlage = "Koko.Auftragsnummervorlage";
    public const string KokoBbhbilderfallback = "Koko.bbhbilderfallback";
    public const string KokoBbhImageService = "Koko.bbhImageService";
    /// <summary>
    /// "Koko.bbhImageServiceFaultException" begins with the full text of "Koko.bbhImageService"
    /// above, so only whole-string comparison keeps them apart.
    /// </summary>
    public const string KokoBbhImageServiceFaultException = "Koko.bbhImageServiceFaultException";
    public const string KokoCherryAlphaLevel = "Koko.Cherry.AlphaLevel";
    /// <summary>
    /// The colour keys (ColorInAktiv, SelectBackColor, SelectForeColor, UpdateForeColor) are
    /// separate entries. Nothing here gives a default colour or a colour format.
    /// </summary>
    public const string KokoColorInAktiv = "Koko.ColorInAktiv";
    /// <summary>
    /// This key uses "KoKo." with a capital second K, a different prefix from the "Koko." keys
    /// around it, so a case-sensitive search for "Koko." skips it.
    /// </summary>
    public const string KoKoDSBaseUrl = "KoKo.DS.BaseUrl";
    public const string KokoEskaliereTimeoutException = "Koko.eskaliereTimeoutException";
    /// <summary>
    /// "Koko.Lesebuch" is also the prefix of "Koko.Lesebuch.intern", and the two are separate
    /// entries. The same holds for "Koko.readahead" and "Koko.readahead.MaxThreads" below.
    /// </summary>
    public const string KokoLesebuch = "Koko.Lesebuch";
    public const string KokoLesebuchIntern = "Koko.Lesebuch.intern";
    public const string KokoReadahead = "Koko.readahead";
    public const string KokoReadaheadMaxThreads = "Koko.readahead.MaxThreads";
    public const string KokoReportCuldokumentbezeichner = "Koko.Report.culdokumentbezeichner";
    public const string KokoSelectBackColor = "Koko.SelectBackColor";
    public const string KokoSelectForeColor = "Koko.SelectForeColor";
    public const string KokoSuchtext = "Koko.Suchtext";
    public const string KokoUpdateForeColor = "Koko.UpdateForeColor";
    /// <summary>
    /// The "KuPo." keys pair address keys with many "Suffix..." keys. This class defines only the
    /// keys, and each suffix is stored as its own entry.
    /// </summary>
    public const string KuPoNavisionAdresse = "KuPo.Navision.Adresse";
    /// <summary>
    /// The password and username keys here start lower-case, unlike the Adresse key above them in
    /// the same sub-group.
    /// </summary>
    public const string KuPoNavisionPassword = "KuPo.Navision.password";
    public const string KuPoNavisionUsername = "KuPo.Navision.username";
    public const string KuPoProxyAdresse = "KuPo.ProxyAdresse";
    public const string KuPoSuffixAdressen = "KuPo.SuffixAdressen";
    public const string KuPoSuffixAuth = "KuPo.SuffixAuth";
    public const string KuPoSuffixBilder = "KuPo.SuffixBilder";
    public const string KuPoSuffixDebitor = "KuPo.SuffixDebitor";
    public const string KuPoSuffixDokumente = "KuPo.SuffixDokumente";
    public const string KuPoSuffixKiit = "KuPo.SuffixKIIT";
    public const string KuPoSuffixNav = "KuPo.SuffixNav";
    public const string KuPoSuffixNsa = "KuPo.SuffixNsa";
    public const string KuPoSuffixSendungsverfolgung = "KuPo.SuffixSendungsverfolgung";
    public const string KuPoSuffixStammdaten = "KuPo.SuffixStammdaten";
    public const string KuPoSuffixUtils = "KuPo.SuffixUtils";
    /// <summary>
    /// DummyPreisliste and StandardPreisliste are sibling entries under "KuPo.Vertriebsparameter.",
    /// and neither falls back to the other.
    /// </summary>
    public const string KuPoVertriebsparameterDummyPreisliste = "KuPo.Vertriebsparameter.DummyPreisliste";
    public const string KuPoVertriebsparameterStandardPreisliste = "KuPo.Vertriebsparameter.StandardPreisliste";
    /// <summary>
    /// "LeistungsDatenClient.email" is both a key and the prefix of the "absender" and "fehler"
    /// keys below. All three are separate entries.
    /// </summary>
    public const string LeistungsDatenClientEmail = "LeistungsDatenClient.email";
    public const string LeistungsDatenClientEmailAbsender = "LeistungsDatenClient.email.absender";
    public const string LeistungsDatenClientEmailFehler = "LeistungsDatenClient.email.fehler";
    /// <summary>
    /// "LeistungsDaten." and "LeistungsDatenWebservice." are different prefixes. The Webservice
    /// group holds its own connection entries, whose casing differs from the unprefixed con keys as
    /// well as their prefix.
    /// </summary>
    public const string LeistungsDatenCulZusatzLeistungenBatchSize = "LeistungsDaten.CUL.ZusatzLeistungen.BatchSize";
    public const string LeistungsDatenVacAuslandKiloBehandlung = "LeistungsDaten.VACAuslandKiloBehandlung";
    public const string LeistungsDatenWebserviceConNavision = "LeistungsDatenWebservice.conNavision";
    public const string LeistungsDatenWebserviceConValdafen = "LeistungsDatenWebservice.conValdafen";
    /// <summary>
    /// This save connection key begins with the full text of the key above it, so only whole-string
    /// comparison keeps them apart.
    /// </summary>
    public const string LeistungsDatenWebserviceConValdafenLdgenSave = "LeistungsDatenWebservice.conValdafenLdgenSave";
    public const string LeistungsDatenWebserviceUrl = "LeistungsDatenWebservice.url";
    /// <summary>
    /// The two LVC.Auftrag keys each name one entry. This class sets no separator or format for the
    /// plural-named values.
    /// </summary>
    public const string LvcAuftragVerfuegbareArtikel = "LVC.Auftrag.VerfuegbareArtikel";
    public const string LvcAuftragVersandwege = "LVC.Auftrag.Versandwege";
    /// <summary>
    /// The member name is reordered relative to the value "EVLATIA_EINLIEFERER_DEBITOR". The
    /// member sits outside alphabetical order, but only the value matters for lookup.
    /// </summary>
    public const string EvlaTiaEinliefererDebitor = "EVLATIA_EINLIEFERER_DEBITOR";
    /// <summary>
    /// The value reads "Massendendungen.AuftragAufteilung", while the keys that follow start with
    /// "Massensendungen". This key does not share their prefix.
    /// </summary>
    public const string MassendendungenAuftragAufteilung = "Massendendungen.AuftragAufteilung";
    /// <summary>
    /// The "Massensendungen." group begins here. The key just above uses a different first segment,
    /// so a search for this prefix returns the seven keys from here on and misses that one.
    /// </summary>
    public const string MassensendungenDefaultLabelType = "Massensendungen.DefaultLabelType";
    public const string MassensendungenDpagAbfrage = "Massensendungen.DpagAbfrage";
    public const string MassensendungenFormatvorlagen = "Massensendungen.Formatvorlagen";
    public const string MassensendungenGueltigkeit = "Massensendungen.Gueltigkeit";
    public const string MassensendungenHandbuch = "Massensendungen.Handbuch";
    public const string MassensendungenLwlListen = "Massensendungen.LWLListen";
    public const string MassensendungenPraefix = "Massensendungen.Praefix";
    public const string NavControllerKategorieOptions = "NAV.controllerKategorieOptions";
    /// <summary>
    /// The "NSADienst." mail keys name "cc" and "from" in lower case, while the ebriefordner and
    /// Kundengruppenkennzeichen keys beside them use other casings.
    /// </summary>
    public const string NsaDienstEbriefordner = "NSADienst.ebriefordner";
    public const string NsaDienstKundengruppenkennzeichen = "NSADienst.Kundengruppenkennzeichen";
    public const string NsaDienstMailCc = "NSADienst.mail.cc";
    public const string NsaDienstMailFrom = "NSADienst.mail.from";
    /// <summary>
    /// "ParcelAPI.BaseURI" and "Sendungserfassung.ParcelAPI.BaseURI" further down end in the same
    /// text but are two entries. The longer one is not a fallback for the shorter.
    /// </summary>
    public const string ParcelApiBaseUri = "ParcelAPI.BaseURI";
    /// <summary>
    /// The three Jobs.AIS keys use a mixed-case prefix, while the Partnernummer key below uses the
    /// same word in upper case. The two prefixes are distinct strings.
    /// </summary>
    public const string ValdafenJobsAisHitsNotificationEmail = "Valdafen.Jobs.AIS.HitsNotificationEmail";
    public const string ValdafenJobsAisTargetPathForConfirmationLetter = "Valdafen.Jobs.AIS.TargetPathForConfirmationLetter";
    public const string ValdafenJobsAisTargetPathForLetter = "Valdafen.Jobs.AIS.TargetPathForLetter";
    /// <summary>
    /// The value ends with a trailing space after "Partnernummer". The lookup uses this string as
    /// written, so trimming it changes which entry is read.
    /// </summary>
    public const string ValdafenMAPartnernummer = "VALDAFEN.MA.Partnernummer ";
    public const string ValdafenNsaApiBaseUri = "Valdafen.NSA.API.BaseURI";
    /// <summary>
    /// The "VALDAFENSorter" and "ValdafenSorter" prefixes both occur in this group. The two
    /// spellings are distinct strings.
    /// </summary>
    public const string ValdafenSorterBbhAGEvlaTia = "VALDAFENSorter.BBH.AG_EvlaTia";
    /// <summary>
    /// The four "BBH.AG_" keys share "AG_" inside their last segment. The part after the underscore
    /// keeps its own casing, for example "AG_Pintern" is mixed case while "AG_P2" is not.
    /// </summary>
    public const string ValdafenSorterBbhAGP2 = "VALDAFENSorter.BBH.AG_P2";
    public const string ValdafenSorterBbhAGValdafen = "VALDAFENSorter.BBH.AG_VALDAFEN";
    public const string ValdafenSorterBbhAGPintern = "VALDAFENSorter.BBH.AG_Pintern";
    /// <summary>
    /// Mixed-case "ValdafenSorter" prefix; see the note above ValdafenSorterBbhAGEvlaTia.
    /// </summary>
    public const string ValdafenSorterBbhCronSorterdaten = "ValdafenSorter.BBH.Cron.Sorterdaten";
    /// <summary>
    /// The two Cron keys end in "Sorterdaten" and "UPOC". Each is a separate entry, and nothing
    /// here checks the format of its value.
    /// </summary>
    public const string ValdafenSorterBbhCronUpoc = "ValdafenSorter.BBH.Cron.UPOC";
    public const string ValdafenSorterBbhCulAnwender = "ValdafenSorter.BBH.CulAnwender";
    /// <summary>
    /// "CulSegmentSizeUPOCs" and, further down, "SegmentSizeUPOCs" under the same prefix are two
    /// entries. The shorter text is a suffix of the longer, not a prefix, so a prefix search keeps
    /// them apart.
    /// </summary>
    public const string ValdafenSorterBbhCulSegmentSizeUpoCs = "ValdafenSorter.BBH.CulSegmentSizeUPOCs";
    /// <summary>
    /// "delete_mit_truncate" uses underscores and lower case, unlike its Pascal-case neighbours,
    /// and it is a single segment.
    /// </summary>
    public const string ValdafenSorterBbhDeleteMitTruncate = "ValdafenSorter.BBH.delete_mit_truncate";
    public const string ValdafenSorterBbhEinzelModusUpoCs = "ValdafenSorter.BBH.EinzelModusUPOCs";
    /// <summary>
    /// By name, the "_von" and "_zu" keys form a replacement pair, yet they are independent
    /// entries, so setting one without the other leaves the pair incomplete. The same pair appears
    /// again under "Brevierdaten." with its own values.
    /// </summary>
    public const string ValdafenSorterBbhLetterTextBBXersetzeVon = "ValdafenSorter.BBH.LetterTextBBXersetze_von";
    public const string ValdafenSorterBbhLetterTextBBXersetzeZu = "ValdafenSorter.BBH.LetterTextBBXersetze_zu";
    public const string ValdafenSorterBbhMailTo = "ValdafenSorter.BBH.MailTo";
    /// <summary>
    /// "BBH.MinAnzahlUPOCs" and "DS.MinAnzahlUPOCs" share the last segment but sit under different
    /// middle segments. Likewise, "UPOCFreigabeMonate" exists under both "BBH." and "DS." as two
    /// entries.
    /// </summary>
    public const string ValdafenSorterBbhMinAnzahlUpoCs = "ValdafenSorter.BBH.MinAnzahlUPOCs";
    public const string ValdafenSorterBbhPatchscript = "ValdafenSorter.BBH.patchscript";
    /// <summary>
    /// The PrintPattern keys use upper-case base names with optional "_LEER" and "_NOINDICIA"
    /// suffixes. Not every base name has both: one has only "_LEER", another only "_NOINDICIA", two
    /// have neither, and "KEYW" has "_ALLPRINT" instead.
    /// </summary>
    public const string ValdafenSorterBbhPrintPatternDpag = "VALDAFENSorter.BBH.PrintPattern.DPAG";
    public const string ValdafenSorterBbhPrintPatternDpagLeer = "VALDAFENSorter.BBH.PrintPattern.DPAG_LEER";
    public const string ValdafenSorterBbhPrintPatternInternat = "VALDAFENSorter.BBH.PrintPattern.INTERNAT";
    public const string ValdafenSorterBbhPrintPatternInternatNoindicia = "VALDAFENSorter.BBH.PrintPattern.INTERNAT_NOINDICIA";
    /// <summary>
    /// The value ends with a trailing space after "KEYW". Its siblings, such as "KEYW_ALLPRINT", have
    /// none, and each lookup matches its own exact text.
    /// </summary>
    public const string ValdafenSorterBbhPrintPatternKeyw = "VALDAFENSorter.BBH.PrintPattern.KEYW ";
    /// <summary>
    /// "KEYW_ALLPRINT" and "KEYW_LEER" extend "KEYW" with an underscore, not a space, so neither
    /// contains the text of the "KEYW " key above.
    /// </summary>
    public const string ValdafenSorterBbhPrintPatternKeywAllprint = "VALDAFENSorter.BBH.PrintPattern.KEYW_ALLPRINT";
    public const string ValdafenSorterBbhPrintPatternKeywLeer = "VALDAFENSorter.BBH.PrintPattern.KEYW_LEER";
    public const string ValdafenSorterBbhPrintPatternKoop = "VALDAFENSorter.BBH.PrintPattern.KOOP";
    public const string ValdafenSorterBbhPrintPatternKoopLeer = "VALDAFENSorter.BBH.PrintPattern.KOOP_LEER";
    public const string ValdafenSorterBbhPrintPatternKoopNoindicia = "VALDAFENSorter.BBH.PrintPattern.KOOP_NOINDICIA";
    public const string ValdafenSorterBbhPrintPatternMA = "VALDAFENSorter.BBH.PrintPattern.MA";
    public const string ValdafenSorterBbhPrintPatternMALeer = "VALDAFENSorter.BBH.PrintPattern.MA_LEER";
    public const string ValdafenSorterBbhPrintPatternMANoindicia = "VALDAFENSorter.BBH.PrintPattern.MA_NOINDICIA";
    public const string ValdafenSorterBbhPrintPatternP2 = "VALDAFENSorter.BBH.PrintPattern.P2";
    public const string ValdafenSorterBbhPrintPatternP2Leer = "VALDAFENSorter.BBH.PrintPattern.P2_LEER";
    public const string ValdafenSorterBbhPrintPatternP2Noindicia = "VALDAFENSorter.BBH.PrintPattern.P2_NOINDICIA";
    public const string ValdafenSorterBbhPrintPatternParcel = "VALDAFENSorter.BBH.PrintPattern.PARCEL";
    public const string ValdafenSorterBbhPrintPatternValdafen = "VALDAFENSorter.BBH.PrintPattern.VALDAFEN";
    public const string ValdafenSorterBbhPrintPatternValdafenLeer = "VALDAFENSorter.BBH.PrintPattern.VALDAFEN_LEER";
    public const string ValdafenSorterBbhPrintPatternValdafenNoindicia = "VALDAFENSorter.BBH.PrintPattern.VALDAFEN_NOINDICIA";
    public const string ValdafenSorterBbhPrintPatternVtm = "VALDAFENSorter.BBH.PrintPattern.VTM";
    /// <summary>
    /// This key returns to the mixed-case prefix after the upper-case PrintPattern run, so the
    /// prefix changes several times within the Sorter group as listed here.
    /// </summary>
    public const string ValdafenSorterBbhSegmentSizeUpoCs = "ValdafenSorter.BBH.SegmentSizeUPOCs";
    /// <summary>
    /// The SendungsDaten keys name a customer correction, a machine ID and a service type as three
    /// entries. "MachineID" keeps upper-case "ID".
    /// </summary>
    public const string ValdafenSorterBbhSendungsDatenKundeKorrektur = "ValdafenSorter.BBH.SendungsDaten.KundeKorrektur";
    public const string ValdafenSorterBbhSendungsDatenMachineID = "ValdafenSorter.BBH.SendungsDaten.MachineID";
    public const string ValdafenSorterBbhSendungsDatenServiceType = "ValdafenSorter.BBH.SendungsDaten.ServiceType";
    public const string ValdafenSorterBbhTableSuffix = "ValdafenSorter.BBH.TableSuffix";
    public const string ValdafenSorterBbhUpocFreigabeMonate = "ValdafenSorter.BBH.UPOCFreigabeMonate";
    /// <summary>
    /// The thread count is a number only by name, and this class sets no upper bound for it.
    /// </summary>
    public const string ValdafenSorterBezirksDatenImportThreads = "ValdafenSorter.BezirksDaten.Import.Threads";
    public const string ValdafenSorterBrevierdatenLetterTextBBXersetzeVon = "ValdafenSorter.Brevierdaten.LetterTextBBXersetze_von";
    public const string ValdafenSorterBrevierdatenLetterTextBBXersetzeZu = "ValdafenSorter.Brevierdaten.LetterTextBBXersetze_zu";
    /// <summary>
    /// "BrevierdatenP2Partnernummern" fuses "Brevierdaten" into one segment, unlike the
    /// "Brevierdaten." keys just above, which use a dot.
    /// </summary>
    public const string ValdafenSorterBrevierdatenP2Partnernummern = "ValdafenSorter.BrevierdatenP2Partnernummern";
    /// <summary>
    /// Each connectionURL variant is a separate key whose suffix is appended directly, with no dot.
    /// For example, "connectionURLBBH" is one token, not "connectionURL" plus "BBH".
    /// </summary>
    public const string ValdafenSorterConnectionUrl = "VALDAFENSorter.connectionURL";
    public const string ValdafenSorterConnectionUrlbbh = "VALDAFENSorter.connectionURLBBH";
    public const string ValdafenSorterConnectionUrlmicrom = "VALDAFENSorter.connectionURLMICROM";
    public const string ValdafenSorterConnectionUrlpin = "VALDAFENSorter.connectionURLPIN";
    public const string ValdafenSorterConnectionUrlSchluesselDb = "VALDAFENSorter.connectionURLSchluesselDb";
    /// <summary>
    /// "connectionURLsorter" ends in lower case, unlike "connectionURLBBH" and the others above.
    /// Under a case-sensitive comparison, "connectionURLSorter" would miss it.
    /// </summary>
    public const string ValdafenSorterConnectionURLsorter = "VALDAFENSorter.connectionURLsorter";
    /// <summary>
    /// The "DS." keys under this prefix include a "DSDB" segment, so the key reads "DS.DSDB", and
    /// both parts are needed.
    /// </summary>
    public const string ValdafenSorterDSDsdb = "ValdafenSorter.DS.DSDB";
    public const string ValdafenSorterDSMinAnzahlUpoCs = "ValdafenSorter.DS.MinAnzahlUPOCs";
    public const string ValdafenSorterDSMoabitBaseAddress = "ValdafenSorter.DS.Moabit.BaseAddress";
    public const string ValdafenSorterDSUpocFreigabeMonate = "ValdafenSorter.DS.UPOCFreigabeMonate";
    /// <summary>
    /// "exportDS" starts lower-case and fuses "DS" into itself, so it is not under the "DS."
    /// segment of the keys above.
    /// </summary>
    public const string ValdafenSorterExportDS = "ValdafenSorter.exportDS";
    /// <summary>
    /// The "LWL." keys include two mail recipient keys, "Export.MailTo" and
    /// "ExportDifferenz.MailTo". They differ in their middle segment, and neither is a fallback for
    /// the other.
    /// </summary>
    public const string ValdafenSorterLwlDefaultVacGebiet = "ValdafenSorter.LWL.defaultVacGebiet";
    public const string ValdafenSorterLwlExportDifferenzMailTo = "ValdafenSorter.LWL.ExportDifferenz.MailTo";
    public const string ValdafenSorterLwlExportMailTo = "ValdafenSorter.LWL.Export.MailTo";
    public const string ValdafenSorterLwlKomischerStandardAGName = "ValdafenSorter.LWL.KomischerStandardAGName";
    public const string ValdafenSorterLwlLwlPlusToDC = "ValdafenSorter.LWL.LWLPlusToDC";
    public const string ValdafenSorterLwlValideZustellgebiete = "ValdafenSorter.LWL.ValideZustellgebiete";
    /// <summary>
    /// The key spells out the minute count as a word segment ("After.X.Minuten"). The actual number
    /// lives in the configured value, not in the key.
    /// </summary>
    public const string ValdafenSorterValdafenSorterServiceCacheEvictValuesAfterXMinuten = "ValdafenSorter.ValdafenSorterService.Cache.Evict.Values.After.X.Minuten";
    public const string ValdafenSorterValdafenSorterServiceUrl = "ValdafenSorter.ValdafenSorterService.url";
    public const string ValdafenSuperUser = "Valdafen.SuperUser";
    /// <summary>
    /// The three RedressLaufzeit keys have no dot and differ only by a fused ending. "Redresstool."
    /// after them is a dotted prefix of its own, and its "listRLCodes" starts lower-case.
    /// </summary>
    public const string RedressLaufzeitDpag = "RedressLaufzeitDPAG";
    public const string RedressLaufzeitMA = "RedressLaufzeitMA";
    public const string RedressLaufzeitValdafen = "RedressLaufzeitValdafen";
    public const string RedresstoolListRLCodes = "Redresstool.listRLCodes";
    /// <summary>
    /// Many "Reports." keys end in one fused segment, such as the ArtikelKorrekturblatt family
    /// here. Others nest further, for example "Reports.Clearing.Partner.Auszuschliessende", which
    /// has four segments.
    /// </summary>
    public const string ReportsArtikelKorrekturblattKoopMassenpost = "Reports.ArtikelKorrekturblattKoopMassenpost";
    public const string ReportsArtikelKorrekturblattKoopTagespost = "Reports.ArtikelKorrekturblattKoopTagespost";
    /// <summary>
    /// "MaPartnerInfoInfo" repeats "Info" in the key text. It and "MaPartnerTagespostInfo" are
    /// distinct strings that a lookup must match as written.
    /// </summary>
    public const string ReportsArtikelKorrekturblattMaPartnerInfoInfo = "Reports.ArtikelKorrekturblattMaPartnerInfoInfo";
    public const string ReportsArtikelKorrekturblattMaPartnerSemInfo = "Reports.ArtikelKorrekturblattMaPartnerSemInfo";
    public const string ReportsArtikelKorrekturblattMaPartnerSemPresse = "Reports.ArtikelKorrekturblattMaPartnerSemPresse";
    public const string ReportsArtikelKorrekturblattMaPartnerTagespost = "Reports.ArtikelKorrekturblattMaPartnerTagespost";
    public const string ReportsArtikelKorrekturblattMaPartnerTagespostInfo = "Reports.ArtikelKorrekturblattMaPartnerTagespostInfo";
    public const string ReportsArtikelKorrekturblattMaPartnerWarensendung = "Reports.ArtikelKorrekturblattMaPartnerWarensendung";
    public const string ReportsArtikelKorrekturblattStandard = "Reports.ArtikelKorrekturblattStandard";
    /// <summary>
    /// This exception key is the prefix of its ".Empfaenger" key just below. The digits are part of
    /// both keys and must be copied exactly.
    /// </summary>
    public const string ReportsAusnahmeVersandD01036289 = "Reports.Ausnahme.Versand.D01036289";
    public const string ReportsAusnahmeVersandD01036289Empfaenger = "Reports.Ausnahme.Versand.D01036289.Empfaenger";
    /// <summary>
    /// "Reports.AuszuschliessendeKlischees", "Reports.Partner.Auszuschliessende" and
    /// "Reports.Clearing.Partner.Auszuschliessende" are three exclusion entries at different
    /// depths, and none inherits from another.
    /// </summary>
    public const string ReportsAuszuschliessendeKlischees = "Reports.AuszuschliessendeKlischees";
    public const string ReportsClearingArtikelAusgangMA = "Reports.Clearing.ArtikelAusgangMA";
    public const string ReportsClearingExportPfad = "Reports.Clearing.ExportPfad";
    public const string ReportsClearingFilenumber = "Reports.Clearing.Filenumber";
    public const string ReportsClearingPartnerAuszuschliessende = "Reports.Clearing.Partner.Auszuschliessende";
    public const string ReportsEinlieferungsbelegEmailAbsender = "Reports.EinlieferungsbelegEmailAbsender";
    public const string ReportsEinlieferungsbelegEmailBetreff = "Reports.EinlieferungsbelegEmailBetreff";
    public const string ReportsGlsDCPrefix = "Reports.GLS.DC.Prefix";
    /// <summary>
    /// Korrekturblatt keys appear both fused ("KorrekturblattAusnahmen",
    /// "KorrekturblattLetzteErfassung") and dotted ("Korrekturblatt.keinDruck",
    /// "Korrekturblatt.KoopVac", "Korrekturblatt.MaVac"). A prefix search for
    /// "Reports.Korrekturblatt." therefore finds only the dotted three.
    /// </summary>
    public const string ReportsKorrekturblattAusnahmen = "Reports.KorrekturblattAusnahmen";
    public const string ReportsKorrekturblattKeinDruck = "Reports.Korrekturblatt.keinDruck";
    public const string ReportsKorrekturblattKoopVac = "Reports.Korrekturblatt.KoopVac";
    public const string ReportsKorrekturblattLetzteErfassung = "Reports.KorrekturblattLetzteErfassung";
    public const string ReportsKorrekturblattMaVac = "Reports.Korrekturblatt.MaVac";
    public const string ReportsKundennummerGls = "Reports.Kundennummer.GLS";
    public const string ReportsKundennummerJalmelix = "Reports.Kundennummer.Jalmelix";
    public const string ReportsKundentrennkarteKundenherkunftLandBerlin = "Reports.KundentrennkarteKundenherkunftLandBerlin";
    public const string ReportsKundentrennkarteLieferadresse = "Reports.KundentrennkarteLieferadresse";
    public const string ReportsKundentrennkarteRechnungsadresse = "Reports.KundentrennkarteRechnungsadresse";
    public const string ReportsLieferscheinAlternativeAtikelSortierNamen = "Reports.Lieferschein.AlternativeAtikelSortierNamen";
    public const string ReportsLieferscheinEmailAbsender = "Reports.LieferscheinEmailAbsender";
    /// <summary>
    /// "Reports.P2_Mengenmeldung_Eingang.Kunde" sits under a different second segment from
    /// "Reports.Statistik.P2_Mengenmeldung_Eingang", so the two are unrelated entries despite their
    /// shared words.
    /// </summary>
    public const string ReportsP2MengenmeldungEingangKunde = "Reports.P2_Mengenmeldung_Eingang.Kunde";
    public const string ReportsPartnerAuszuschliessende = "Reports.Partner.Auszuschliessende";
    /// <summary>
    /// A partner key here is both a key of its own and the prefix of a deeper key, the SFTP folder
    /// key below it. Setting the parent does not set the child.
    /// </summary>
    public const string ReportsPartnerBelriria = "Reports.Partner.Belriria";
    public const string ReportsPartnerBelririaSftpOrdner = "Reports.Partner.Belriria.SFTP.Ordner";
    public const string ReportsPartnerP2Kennung = "Reports.Partner.P2.Kennung";
    public const string ReportsPartnerP2KundenID = "Reports.Partner.P2.KundenID";
    public const string ReportsPartnerSybetix = "Reports.Partner.Sybetix";
    public const string ReportsPartnerSybetixAuszuschliessendeKunden = "Reports.Partner.Sybetix.AuszuschliessendeKunden";
    public const string ReportsPartnerSybetixAuszuschliessendeLeistungen = "Reports.Partner.Sybetix.AuszuschliessendeLeistungen";
    public const string ReportsPartnerSybetixEmailAdminZustellung = "Reports.Partner.Sybetix.Email.AdminZustellung";
    public const string ReportsPartnerSybetixLinkShipmentStatus = "Reports.Partner.Sybetix.LinkShipmentStatus";
    public const string ReportsPartnerValdafenLogistikEmail = "Reports.Partner.ValdafenLogistik.Email";
    public const string ReportsPartnerRpvEmail = "Reports.Partner.RPV.Email";
    /// <summary>
    /// The Statistik keys use underscores inside their last segment, unlike most other Reports
    /// keys.
    /// </summary>
    public const string ReportsStatistikClearingEvlaTia = "Reports.Statistik.Clearing_EvlaTia";
    public const string ReportsStatistikEinlieferungsnachweisZusatzleistungen = "Reports.Statistik.Einlieferungsnachweis_Zusatzleistungen";
    /// <summary>
    /// The value contains the non-ASCII character "ü". The store and any file that defines this key
    /// must keep the same encoding, or the lookup misses.
    /// </summary>
    public const string ReportsStatistikGlsSendungenZurueck = "Reports.Statistik.GLS_Sendungen_zurück";
    /// <summary>
    /// The value contains "Ü"; the same encoding rule as for ReportsStatistikGlsSendungenZurueck applies.
    /// </summary>
    public const string ReportsStatistikGlsUebergabeprotokoll = "Reports.Statistik.GLS_Übergabeprotokoll";
    public const string ReportsStatistikKorrekturblatt = "Reports.Statistik.Korrekturblatt";
    public const string ReportsStatistikKundentrennkarten = "Reports.Statistik.Kundentrennkarten";
    public const string ReportsStatistikLeistungstrennkarten = "Reports.Statistik.Leistungstrennkarten";
    public const string ReportsStatistikLieferscheinPartner = "Reports.Statistik.Lieferschein_Partner";
    /// <summary>
    /// "P2_Mengenmeldung" is a prefix of both "P2_Mengenmeldung_Ausgang" and
    /// "P2_Mengenmeldung_Eingang" under the same "Reports.Statistik." segment, so only whole
    /// strings separate the three.
    /// </summary>
    public const string ReportsStatistikP2Mengenmeldung = "Reports.Statistik.P2_Mengenmeldung";
    public const string ReportsStatistikP2MengenmeldungAusgang = "Reports.Statistik.P2_Mengenmeldung_Ausgang";
    public const string ReportsStatistikP2MengenmeldungEingang = "Reports.Statistik.P2_Mengenmeldung_Eingang";
    public const string ReportsStatistikSybetixMail = "Reports.Statistik.Sybetix_Mail";
    /// <summary>
    /// The value contains "ü"; the same encoding rule as for ReportsStatistikGlsSendungenZurueck applies.
    /// </summary>
    public const string ReportsStatistikPaketRuecklieferung = "Reports.Statistik.Paket_Rücklieferung";
    public const string ReportsStatistikServiceTypes = "Reports.Statistik.ServiceTypes";
    public const string ReportsStatistikWochenbericht = "Reports.Statistik.Wochenbericht";
    public const string ReportsVersandExceptionTicketsystemMail = "Reports.VersandException.Ticketsystem.Mail";
    public const string ReportsWochenberichtInfoEmailEmpfaenger = "Reports.WochenberichtInfoEmailEmpfaenger";
    /// <summary>
    /// "schau" is a single lower-case word with no prefix. A case-sensitive comparison would not
    /// match "Schau".
    /// </summary>
    public const string Schau = "schau";
    public const string SchichtbuchSchichtberichtAbsender = "Schichtbuch.Schichtbericht.Absender";
    public const string SchichtbuchSchichtberichtEmpfaenger = "Schichtbuch.Schichtbericht.Empfaenger";
    /// <summary>
    /// "SDB.conBASISDATEN" and "SDB.conTKB" sit under their own prefix and are separate from the
    /// unprefixed "conSDB" entry.
    /// </summary>
    public const string SdbConBasisdaten = "SDB.conBASISDATEN";
    public const string SdbConTkb = "SDB.conTKB";
    public const string SdbDankschrAnsprechpartner = "SDB.DANKSCHR_ANSPRECHPARTNER";
    public const string SdbDankschrAnsprechtelnr = "SDB.DANKSCHR_ANSPRECHTELNR";
    public const string SdbDateiname = "SDB.dateiname";
    /// <summary>
    /// The three "SDB.db..." keys name server, database and security as separate entries.
    /// "SDB.__dbSECURITY" further down is a fourth, distinct entry.
    /// </summary>
    public const string SdbDbDatabase = "SDB.dbDATABASE";
    public const string SdbDbSecurity = "SDB.dbSECURITY";
    public const string SdbDbServer = "SDB.dbSERVER";
    public const string SdbDepotUnterzFunktion = "SDB.DEPOT_UNTERZ_FUNKTION";
    public const string SdbDruckvorschau = "SDB.DRUCKVORSCHAU";
    public const string SdbEmailRobotid = "SDB.EMAIL_ROBOTID";
    public const string SdbEmailSenden = "SDB.EMAIL_SENDEN";
    public const string SdbErstellung = "SDB.Erstellung";
    /// <summary>
    /// The six "SDB.FIRMA_" keys store one address field each. Nothing here ties them into one
    /// address or checks that all six are set.
    /// </summary>
    public const string SdbFirmaName = "SDB.FIRMA_NAME";
    public const string SdbFirmaOrt = "SDB.FIRMA_ORT";
    public const string SdbFirmaPlz = "SDB.FIRMA_PLZ";
    public const string SdbFirmaStrasse = "SDB.FIRMA_STRASSE";
    public const string SdbFirmaTelefax = "SDB.FIRMA_TELEFAX";
    public const string SdbFirmaTelefon = "SDB.FIRMA_TELEFON";
    public const string SdbFunktion = "SDB.Funktion";
    /// <summary>
    /// The value keeps the double underscore in "SDB.__dbSECURITY". It is a different key from
    /// "SDB.dbSECURITY".
    /// </summary>
    public const string SdbInternalDbSecurity = "SDB.__dbSECURITY";
    public const string SdbLiveServer = "SDB.LiveServer";
    /// <summary>
    /// Three keys repeat "SDB" inside their last segment, giving "SDB.SDB_USE_...". The inner
    /// "SDB_" is part of the text, and dropping it names a different entry.
    /// </summary>
    public const string SdbSdbUseDankschreibenAutomStatus = "SDB.SDB_USE_DANKSCHREIBEN_AUTOM_STATUS";
    public const string SdbSdbUseHausnrINZeile = "SDB.SDB_USE_HAUSNR_IN_ZEILE";
    public const string SdbSdbUseHtmlCR = "SDB.SDB_USE_HTML_CR";
    public const string SdbTextInnenBk = "SDB.Text.InnenBk";
    public const string SdbVersion = "SDB.Version";
    public const string SdbZentraleUnterzFunktion = "SDB.ZENTRALE_UNTERZ_FUNKTION";
    /// <summary>
    /// The "Sendungserfassung.DS." keys use "UserName", while the DashboardS client keys with the
    /// same "DS.BaseURI" and "DS.Password" tails use "User". Each prefix has its own three entries.
    /// </summary>
    public const string SendungserfassungDSBaseUri = "Sendungserfassung.DS.BaseURI";
    public const string SendungserfassungDSPassword = "Sendungserfassung.DS.Password";
    public const string SendungserfassungDSUserName = "Sendungserfassung.DS.UserName";
    public const string SendungserfassungGlsGewichtMax = "Sendungserfassung.GLSGewichtMax";
    public const string SendungserfassungGlsKundennummerStorno = "Sendungserfassung.GLSKundennummerStorno";
    public const string SendungserfassungParcelApiBaseUri = "Sendungserfassung.ParcelAPI.BaseURI";
    public const string SendungserfassungProtokolliereNutzerverhalten = "Sendungserfassung.ProtokolliereNutzerverhalten";
    /// <summary>
    /// The two Zustellpartnerdc keys differ only in their fused ending, "Ausland" versus "Pakete".
    /// The "ZustellpartnerdcAusland" ending appears again under a Webservice prefix as its own
    /// entry.
    /// </summary>
    public const string SendungserfassungZustellpartnerdcAusland = "Sendungserfassung.ZustellpartnerdcAusland";
    public const string SendungserfassungZustellpartnerdcPakete = "Sendungserfassung.ZustellpartnerdcPakete";
    /// <summary>
    /// "StatusScan.conMICROM" repeats the unprefixed "conMICROM" name under its own prefix, and
    /// "StatusScan.LeistungToIgnoreAsLast" repeats a Dashboard suffix. Each prefixed key is
    /// separate from its namesake.
    /// </summary>
    public const string StatusScanConMicrom = "StatusScan.conMICROM";
    public const string StatusScanLeistungToIgnoreAsLast = "StatusScan.LeistungToIgnoreAsLast";
    public const string StatusScanZeigeEmpfkunde = "StatusScan.ZEIGE_EMPFKUNDE";
    /// <summary>
    /// The SVODatapump connection keys repeat names used elsewhere, such as "conVALDAFEN", under their
    /// own prefix. They can therefore point at different databases from the unprefixed keys.
    /// </summary>
    public const string SvoDatapumpConAS = "SVODatapump.conAS";
    public const string SvoDatapumpConValdafen = "SVODatapump.conVALDAFEN";
    public const string SvoDatapumpConSdb = "SVODatapump.conSDB";
    public const string Testkunde = "Testkunde";
    public const string VacLandBerlin = "VAC_LAND_BERLIN";
    /// <summary>
    /// Several Webservice services come in pairs of ".nettcp.url" and ".url" keys, for Adressen,
    /// CRM and NSA. The two keys of a pair are separate entries, so setting one address leaves the
    /// other unchanged.
    /// </summary>
    public const string WebserviceAdressenNettcpUrl = "Webservice.Adressen.nettcp.url";
    public const string WebserviceAdressenUrl = "Webservice.Adressen.url";
    /// <summary>
    /// "Webservice.conAIS" and "Webservice.conVALDAFEN" repeat unprefixed connection names under
    /// their own prefix, so they can point somewhere other than "conAIS" and "conVALDAFEN".
    /// </summary>
    public const string WebserviceConAis = "Webservice.conAIS";
    public const string WebserviceConValdafen = "Webservice.conVALDAFEN";
    public const string WebserviceCrmNettcpUrl = "Webservice.CRM.nettcp.url";
    public const string WebserviceCrmUrl = "Webservice.CRM.url";
    /// <summary>
    /// The three NSA credential keys under "Webservice." join words with underscores and differ in
    /// casing at the end ("Password", "url", "Username"), so each must be copied exactly.
    /// </summary>
    public const string WebserviceDpagNsaPassword = "Webservice.DPAG_NSA_Password";
    public const string WebserviceDpagNsaUrl = "Webservice.DPAG_NSA_url";
    public const string WebserviceDpagNsaUsername = "Webservice.DPAG_NSA_Username";
    public const string WebserviceNavPageCustomer = "Webservice.NAV.Page.Customer";
    public const string WebserviceNavPageItem = "Webservice.NAV.Page.Item";
    public const string WebserviceNavPagePricelist = "Webservice.NAV.Page.Pricelist";
    public const string WebserviceNsaNettcpUrl = "Webservice.NSA.nettcp.url";
    public const string WebserviceNsaUrl = "Webservice.NSA.url";
    public const string WebserviceValdafenDienstZustellpartnerdcAusland = "Webservice.ValdafenDienst.ZustellpartnerdcAusland";
    /// <summary>
    /// "url.Binding" adds a segment after "url", so this key is one level deeper than the other
    /// ".url" keys in the group.
    /// </summary>
    public const string WebserviceValdafenWerkzeugeUrlBinding = "Webservice.ValdafenWerkzeuge.url.Binding";
    public const string WebserviceProxyUrl = "Webservice.Proxy.url";
    /// <summary>
    /// "culdmsVorhalteZeit" names a holding time with no unit. "cyvolorExportPfad" below uses
    /// lower-case "cyvolor" inside a fused segment, apart from the dotted cyvolor prefixes above.
    /// </summary>
    public const string WochenauftragCuldmsVorhalteZeit = "Wochenauftrag.culdmsVorhalteZeit";
    public const string WochenauftragCyvolorExportPfad = "Wochenauftrag.cyvolorExportPfad";
    public const string WochenberichtEmailAbsender = "Wochenbericht.EmailAbsender";
    /// <summary>
    /// "ZUGRIFF_GEN_SCRIPTS" is an unprefixed underscore key, while "Zugriffsverwaltung.Handbuch"
    /// below is dotted. Its "Handbuch" suffix also occurs under "Massensendungen." as a separate
    /// entry.
    /// </summary>
    public const string ZugriffGenScripts = "ZUGRIFF_GEN_SCRIPTS";
    public const string ZugriffsverwaltungHandbuch = "Zugriffsverwaltung.Handbuch";
}
