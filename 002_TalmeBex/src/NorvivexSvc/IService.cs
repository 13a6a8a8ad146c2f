namespace TalmeBex.NorvivexSvc {


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="NorvivexSvc.IService")]
    public interface IService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetTuerenKatalog", ReplyAction="http://tempuri.org/IService/GetTuerenKatalogResponse")]
        TalmeBex.NorvivexSvc.tuerkatalogitem[] GetTuerenKatalog(int programmid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetTuerenKatalogWeb", ReplyAction="http://tempuri.org/IService/GetTuerenKatalogWebResponse")]
        TalmeBex.NorvivexSvc.tuerkatalogitem[] GetTuerenKatalogWeb(int programmid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetTueren", ReplyAction="http://tempuri.org/IService/GetTuerenResponse")]
        TalmeBex.NorvivexSvc.model[] GetTueren(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetTuer", ReplyAction="http://tempuri.org/IService/GetTuerResponse")]
        TalmeBex.NorvivexSvc.model GetTuer(int id, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetFarben", ReplyAction="http://tempuri.org/IService/GetFarbenResponse")]
        TalmeBex.NorvivexSvc.farbe[] GetFarben(int farbgrid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetFarbenWeb", ReplyAction="http://tempuri.org/IService/GetFarbenWebResponse")]
        TalmeBex.NorvivexSvc.farbe[] GetFarbenWeb(int farbgrid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetDekore", ReplyAction="http://tempuri.org/IService/GetDekoreResponse")]
        TalmeBex.NorvivexSvc.dekor[] GetDekore(int dekorgrid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetDekoreWeb", ReplyAction="http://tempuri.org/IService/GetDekoreWebResponse")]
        TalmeBex.NorvivexSvc.dekor[] GetDekoreWeb(int dekorgrid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetDesignstrukturen", ReplyAction="http://tempuri.org/IService/GetDesignstrukturenResponse")]
        TalmeBex.NorvivexSvc.designstruktur[] GetDesignstrukturen(int designstrukturgrid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetOrnamentrahmen", ReplyAction="http://tempuri.org/IService/GetOrnamentrahmenResponse")]
        TalmeBex.NorvivexSvc.ornamentrahmen[] GetOrnamentrahmen(int modelid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetOrnamentglaeser", ReplyAction="http://tempuri.org/IService/GetOrnamentglaeserResponse")]
        TalmeBex.NorvivexSvc.glas[] GetOrnamentglaeser(int glasgrpid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetOrnamentglaeserWeb", ReplyAction="http://tempuri.org/IService/GetOrnamentglaeserWebResponse")]
        TalmeBex.NorvivexSvc.glas[] GetOrnamentglaeserWeb(int glasgrpid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetSchmuckglaeser", ReplyAction="http://tempuri.org/IService/GetSchmuckglaeserResponse")]
        TalmeBex.NorvivexSvc.glas[] GetSchmuckglaeser(int modellid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetVarianten", ReplyAction="http://tempuri.org/IService/GetVariantenResponse")]
        TalmeBex.NorvivexSvc.variante[] GetVarianten(int modellid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetTuerProgramme", ReplyAction="http://tempuri.org/IService/GetTuerProgrammeResponse")]
        TalmeBex.NorvivexSvc.tuerprogramm[] GetTuerProgramme(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetModelltypen", ReplyAction="http://tempuri.org/IService/GetModelltypenResponse")]
        TalmeBex.NorvivexSvc.modelltyp[] GetModelltypen(string token, int modellid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetDekor", ReplyAction="http://tempuri.org/IService/GetDekorResponse")]
        TalmeBex.NorvivexSvc.dekor GetDekor(int id, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetFarbe", ReplyAction="http://tempuri.org/IService/GetFarbeResponse")]
        TalmeBex.NorvivexSvc.farbe GetFarbe(int id, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetKundenFarbenFolien", ReplyAction="http://tempuri.org/IService/GetKundenFarbenFolienResponse")]
        TalmeBex.NorvivexSvc.kunden_farben_folien[] GetKundenFarbenFolien(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetRahmen", ReplyAction="http://tempuri.org/IService/GetRahmenResponse")]
        TalmeBex.NorvivexSvc.ornamentrahmen GetRahmen(int id, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetStandardkonstruktion", ReplyAction="http://tempuri.org/IService/GetStandardkonstruktionResponse")]
        TalmeBex.NorvivexSvc.Standardkonfiguration GetStandardkonstruktion(int modellid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DeleteFileFromMongoDB", ReplyAction="http://tempuri.org/IService/DeleteFileFromMongoDBResponse")]
        bool DeleteFileFromMongoDB(string token, string FileID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveFileToMongoDB", ReplyAction="http://tempuri.org/IService/SaveFileToMongoDBResponse")]
        string SaveFileToMongoDB(string token, string Filename);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveFileDataToSQL", ReplyAction="http://tempuri.org/IService/SaveFileDataToSQLResponse")]
        bool SaveFileDataToSQL(string token, string FileName, string FileSize, string Guid, string Desc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetUserImages", ReplyAction="http://tempuri.org/IService/GetUserImagesResponse")]
        TalmeBex.NorvivexSvc.kundenbild[] GetUserImages(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DeleteUserImage", ReplyAction="http://tempuri.org/IService/DeleteUserImageResponse")]
        bool DeleteUserImage(string token, int BID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetTechnischeGlaeser", ReplyAction="http://tempuri.org/IService/GetTechnischeGlaeserResponse")]
        TalmeBex.NorvivexSvc.technischeglaeser[] GetTechnischeGlaeser(int tglasgrpid, int modellid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetMehrpreise", ReplyAction="http://tempuri.org/IService/GetMehrpreiseResponse")]
        TalmeBex.NorvivexSvc.mehrpreisitem[] GetMehrpreise(int modellid, int modellgruppe, int preisliste, int typ, int material, string token, double fakor, double rabatt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetSockelbleche", ReplyAction="http://tempuri.org/IService/GetSockelblecheResponse")]
        TalmeBex.NorvivexSvc.variante[] GetSockelbleche(int modellid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetSprossen", ReplyAction="http://tempuri.org/IService/GetSprossenResponse")]
        TalmeBex.NorvivexSvc.sprosse[] GetSprossen(int modellid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/NewKonfiguration", ReplyAction="http://tempuri.org/IService/NewKonfigurationResponse")]
        TalmeBex.NorvivexSvc.Modellkonfiguration NewKonfiguration(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetKonfigurationen", ReplyAction="http://tempuri.org/IService/GetKonfigurationenResponse")]
        TalmeBex.NorvivexSvc.benutzerstore[] GetKonfigurationen(string transkey, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetKonfigurationenPosition", ReplyAction="http://tempuri.org/IService/GetKonfigurationenPositionResponse")]
        TalmeBex.NorvivexSvc.benutzerstore GetKonfigurationenPosition(string transkey, string token, string position);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/CopyKonfigurationPosition", ReplyAction="http://tempuri.org/IService/CopyKonfigurationPositionResponse")]
        bool CopyKonfigurationPosition(string token, string transkey, string positions_id, string new_transkey, string new_position_id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/CopyHaendlerKonfigurationsPosition", ReplyAction="http://tempuri.org/IService/CopyHaendlerKonfigurationsPositionResponse")]
        bool CopyHaendlerKonfigurationsPosition(string token, string transkey, string positions_id, string new_transkey, string new_position_id, string kdtoken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DeleteKonfigurationen", ReplyAction="http://tempuri.org/IService/DeleteKonfigurationenResponse")]
        bool DeleteKonfigurationen(string transkey, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveKonfigurationen", ReplyAction="http://tempuri.org/IService/SaveKonfigurationenResponse")]
        bool SaveKonfigurationen(TalmeBex.NorvivexSvc.benutzerstore store, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetPaneele", ReplyAction="http://tempuri.org/IService/GetPaneeleResponse")]
        TalmeBex.NorvivexSvc.paneel[] GetPaneele(int modellid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetSonderglaeser", ReplyAction="http://tempuri.org/IService/GetSonderglaeserResponse")]
        TalmeBex.NorvivexSvc.sonderglas[] GetSonderglaeser(int modellid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetGlasaufbau", ReplyAction="http://tempuri.org/IService/GetGlasaufbauResponse")]
        TalmeBex.NorvivexSvc.glasaufbau[] GetGlasaufbau(int modellid, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/Login", ReplyAction="http://tempuri.org/IService/LoginResponse")]
        string Login(string email, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SearchTueren", ReplyAction="http://tempuri.org/IService/SearchTuerenResponse")]
        TalmeBex.NorvivexSvc.tuerkatalogitem[] SearchTueren(string token, string query);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveFileToServer", ReplyAction="http://tempuri.org/IService/SaveFileToServerResponse")]
        bool SaveFileToServer(string token, string GuidKey, byte[] ImageData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SendMail", ReplyAction="http://tempuri.org/IService/SendMailResponse")]
        bool SendMail(string token, string MailRec);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetKundenelemente", ReplyAction="http://tempuri.org/IService/GetKundenelementeResponse")]
        TalmeBex.NorvivexSvc.kundenelemente[] GetKundenelemente(string token, string type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SaveKundenelement", ReplyAction="http://tempuri.org/IService/SaveKundenelementResponse")]
        bool SaveKundenelement(string token, TalmeBex.NorvivexSvc.kundenelemente element);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/DeleteKundenelement", ReplyAction="http://tempuri.org/IService/DeleteKundenelementResponse")]
        bool DeleteKundenelement(string token, TalmeBex.NorvivexSvc.kundenelemente element);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetPulver", ReplyAction="http://tempuri.org/IService/GetPulverResponse")]
        TalmeBex.NorvivexSvc.kundenelemente[] GetPulver(string token, string as400id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetFolien", ReplyAction="http://tempuri.org/IService/GetFolienResponse")]
        TalmeBex.NorvivexSvc.kundenelemente[] GetFolien(string token, string as400id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SetSessionLog", ReplyAction="http://tempuri.org/IService/SetSessionLogResponse")]
        bool SetSessionLog(string usertoken, string username, string utxt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SessionStatus", ReplyAction="http://tempuri.org/IService/SessionStatusResponse")]
        string SessionStatus(string token, string session_token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/WriteErrorLog", ReplyAction="http://tempuri.org/IService/WriteErrorLogResponse")]
        bool WriteErrorLog(string usertoken, string session_token, string url, string stacktrace, string function_name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetUserRestrictions", ReplyAction="http://tempuri.org/IService/GetUserRestrictionsResponse")]
        TalmeBex.NorvivexSvc.userrestrictions GetUserRestrictions(string usertoken);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetZubehoer", ReplyAction="http://tempuri.org/IService/GetZubehoerResponse")]
        TalmeBex.NorvivexSvc.zubehoer[] GetZubehoer(string token, int modellid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetZubehoerWeb", ReplyAction="http://tempuri.org/IService/GetZubehoerWebResponse")]
        TalmeBex.NorvivexSvc.zubehoer[] GetZubehoerWeb(string token, int modellid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetMatchedSeitenteile", ReplyAction="http://tempuri.org/IService/GetMatchedSeitenteileResponse")]
        TalmeBex.NorvivexSvc.tuerkatalogitem[] GetMatchedSeitenteile(string token, int modellid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetAufsatzVarianten", ReplyAction="http://tempuri.org/IService/GetAufsatzVariantenResponse")]
        TalmeBex.NorvivexSvc.aufsatzvariante[] GetAufsatzVarianten(string token, int modellid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetKundenpreise", ReplyAction="http://tempuri.org/IService/GetKundenpreiseResponse")]
        TalmeBex.NorvivexSvc.kundenpreis[] GetKundenpreise(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/NewPreisobjeckt", ReplyAction="http://tempuri.org/IService/NewPreisobjecktResponse")]
        TalmeBex.NorvivexSvc.Preisobjekt NewPreisobjeckt(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/NewProfilobjeckt", ReplyAction="http://tempuri.org/IService/NewProfilobjecktResponse")]
        TalmeBex.NorvivexSvc.Profilobjekt NewProfilobjeckt(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetKundenpreiseByType", ReplyAction="http://tempuri.org/IService/GetKundenpreiseByTypeResponse")]
        TalmeBex.NorvivexSvc.kundenpreis[] GetKundenpreiseByType(string token, string type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetModellDokumente", ReplyAction="http://tempuri.org/IService/GetModellDokumenteResponse")]
        TalmeBex.NorvivexSvc.dokumente[] GetModellDokumente(string token, int modellid, string type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/SendAnfrage", ReplyAction="http://tempuri.org/IService/SendAnfrageResponse")]
        bool SendAnfrage(string token, string to, string cc, string text);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetHaendler", ReplyAction="http://tempuri.org/IService/GetHaendlerResponse")]
        TalmeBex.NorvivexSvc.haendler GetHaendler(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetEmptyKonditionen", ReplyAction="http://tempuri.org/IService/GetEmptyKonditionenResponse")]
        TalmeBex.NorvivexSvc.Konditionenobjekt GetEmptyKonditionen(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/HasAktionsModelle", ReplyAction="http://tempuri.org/IService/HasAktionsModelleResponse")]
        bool HasAktionsModelle(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetAktionsModelle", ReplyAction="http://tempuri.org/IService/GetAktionsModelleResponse")]
        TalmeBex.NorvivexSvc.tuerkatalogitem[] GetAktionsModelle(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetProfilhersteller", ReplyAction="http://tempuri.org/IService/GetProfilherstellerResponse")]
        TalmeBex.NorvivexSvc.profilhersteller[] GetProfilhersteller(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetKundenKataloge", ReplyAction="http://tempuri.org/IService/GetKundenKatalogeResponse")]
        TalmeBex.NorvivexSvc.kunden_katalog[] GetKundenKataloge(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/GetKundenKatalogTueren", ReplyAction="http://tempuri.org/IService/GetKundenKatalogTuerenResponse")]
        TalmeBex.NorvivexSvc.tuerkatalogitem[] GetKundenKatalogTueren(string token, int katalog_id);
    }
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Konstruktion", Namespace="http://schemas.datacontract.org/2004/07/DataService.Konfiguraion")]
    public enum Konstruktion {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        eingesetzt = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        aufgesetzt_einseitig = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        aufgesetzt_beidseitig = 2,
    }
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Material", Namespace="http://schemas.datacontract.org/2004/07/DataService.Konfiguraion")]
    public enum Material {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        kunststoff = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        alu = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ganzglas = 2,
    }
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Seite", Namespace="http://schemas.datacontract.org/2004/07/DataService.Konfiguraion")]
    public enum Seite {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        links = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        rechts = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        innen = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        aussen = 3,
    }
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Typ", Namespace="http://schemas.datacontract.org/2004/07/DataService.Konfiguraion")]
    public enum Typ {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ht_innen = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ht_aussen = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        st_links = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        st_rechts = 2,
    }
}
