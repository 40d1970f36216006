-- The database of the daily summary, as SQLite runs it: sqlite3 resumen.db < src/schema.sql
-- Dates are kept as text 'yyyy-MM-dd' (a datetime has its time after it), amounts as decimal(17,2).

-- A company that issues electronic invoices; its certificate (a PKCS#12 file) signs the summaries.
CREATE TABLE Empresa (
  EmpresaId                bigint       NOT NULL PRIMARY KEY,
  EmpresaRUC               bigint       NOT NULL,
  EmpresaSucursalPrincipal smallint     NOT NULL,
  EmpresaCertificado       varchar(256) NOT NULL DEFAULT '',
  EmpresaCertificadoClave  varchar(100) NOT NULL DEFAULT '');

CREATE TABLE Parametros (
  ParametroCodigo varchar(40)  NOT NULL PRIMARY KEY,
  ParametroValor  varchar(256) NOT NULL);

-- The VAT rates in force from each date on.
CREATE TABLE TasaIVA (
  TasaIVAFecha  date         NOT NULL PRIMARY KEY,
  TasaIVAMinima decimal(6,3) NOT NULL,
  TasaIVABasica decimal(6,3) NOT NULL);

-- Each number of a CAE as it is used ('O'), and once more if it is then voided ('A'): the used
-- numbers include the voided ones, and the emitted ones are the used less the voided.
CREATE TABLE FECAEUtilizado (
  EmpresaId          bigint     NOT NULL,
  CAERucE            bigint     NOT NULL,
  CAETCFE            smallint   NOT NULL,
  CAESerie           varchar(2) NOT NULL,
  CAEDNro            int        NOT NULL,
  CAEUtilizadoNro    int        NOT NULL,
  CAEUtilizadoFecha  date       NOT NULL,
  CAEUtilizadoEstado char(1)    NOT NULL,
  PRIMARY KEY (EmpresaId, CAERucE, CAETCFE, CAESerie, CAEDNro, CAEUtilizadoNro, CAEUtilizadoEstado));

-- The header and totals of each electronic document (FECabEstado 'A' = approved).
CREATE TABLE FECab (
  EmpresaId                 bigint        NOT NULL,
  FECabId                   bigint        NOT NULL,
  FEFechaAlta               date          NOT NULL,
  FECabEstado               char(1)       NOT NULL,
  FECabAptaResumen          smallint,
  FECabFechaResumen         date,
  FECabSuperaTope           smallint,
  FEIDDocTipoCFE            smallint,
  FEIDDocFchEmis            date,
  FEEMICdgDGISucur          smallint,
  FETOTTpoMoneda            char(3),
  FETOTTpoCambio            decimal(9,3),
  FETOTMntNoGrv             decimal(17,2),
  FETOTMntExpoyAsim         decimal(17,2),
  FECabMntImpuestoPerc      decimal(17,2),
  FETOTMntIVaenSusp         decimal(17,2),
  FETOTMntNetoIvaTasaMin    decimal(17,2),
  FETOTMntNetoIVATasaBasica decimal(17,2),
  FETOTMntNetoIVAOtra       decimal(17,2),
  FETOTIVATasaMin           decimal(6,3),
  FETOTIVATasaBasica        decimal(6,3),
  FETOTMntIVATasaMin        decimal(17,2),
  FETOTMntIVATasaBasica     decimal(17,2),
  FETOTMntIVAOtra           decimal(17,2),
  FETOTMntTotRetenido       decimal(17,2),
  PRIMARY KEY (EmpresaId, FECabId));

-- The saved summaries (the Resumen business component) and their levels.
CREATE TABLE Resumen (
  EmpresaId               bigint   NOT NULL,
  RepFechaResumen         date     NOT NULL,
  RepSecEnvio             smallint NOT NULL,
  RepRUCEmisor            bigint   NOT NULL,
  RepIDEmisor             smallint NOT NULL,
  RepFechaFirma           datetime NOT NULL,
  RepCantidadComprobantes bigint   NOT NULL,
  PRIMARY KEY (EmpresaId, RepFechaResumen, RepSecEnvio));

CREATE TABLE ResumenTipoComp (
  EmpresaId           bigint   NOT NULL,
  RepFechaResumen     date     NOT NULL,
  RepSecEnvio         smallint NOT NULL,
  RepTpoCmp           smallint NOT NULL,
  RepCantDocsUtil     bigint   NOT NULL,
  RepCantDocsAnulados bigint   NOT NULL,
  RepCantDocsEmi      bigint   NOT NULL,
  PRIMARY KEY (EmpresaId, RepFechaResumen, RepSecEnvio, RepTpoCmp));

CREATE TABLE ResumenTipoCompMontos (
  EmpresaId           bigint        NOT NULL,
  RepFechaResumen     date          NOT NULL,
  RepSecEnvio         smallint      NOT NULL,
  RepTpoCmp           smallint      NOT NULL,
  RepFecha            date          NOT NULL,
  RepCodSuc           smallint      NOT NULL,
  RepTotMntNoGrv      decimal(17,2) NOT NULL,
  RepTotMntExpyAsim   decimal(17,2) NOT NULL,
  RepTotMntImpPerc    decimal(17,2) NOT NULL,
  RepTotMntIVAenSusp  decimal(17,2) NOT NULL,
  RepTotMntIVATasaMin decimal(17,2) NOT NULL,
  RepTotMntIVATasaBas decimal(17,2) NOT NULL,
  RepTotMntIVAOtra    decimal(17,2) NOT NULL,
  RepMntIVATasaMin    decimal(17,2) NOT NULL,
  RepMntIVATasaBas    decimal(17,2) NOT NULL,
  RepMntIVAOtra       decimal(17,2) NOT NULL,
  RepIVATasaMin       decimal(6,3)  NOT NULL,
  RepIVATasaBas       decimal(6,3)  NOT NULL,
  RepTotMntTotal      decimal(17,2) NOT NULL,
  RepTotMntRetenido   decimal(17,2) NOT NULL,
  PRIMARY KEY (EmpresaId, RepFechaResumen, RepSecEnvio, RepTpoCmp, RepFecha, RepCodSuc));

CREATE TABLE ResumenTipoCompRangoUtil (
  EmpresaId       bigint     NOT NULL,
  RepFechaResumen date       NOT NULL,
  RepSecEnvio     smallint   NOT NULL,
  RepTpoCmp       smallint   NOT NULL,
  RDUSerie        varchar(2) NOT NULL,
  RDUNroDesde     int        NOT NULL,
  RDUNroHasta     int        NOT NULL,
  PRIMARY KEY (EmpresaId, RepFechaResumen, RepSecEnvio, RepTpoCmp, RDUSerie, RDUNroDesde));

CREATE TABLE ResumenTipoCompRangoAnul (
  EmpresaId       bigint     NOT NULL,
  RepFechaResumen date       NOT NULL,
  RepSecEnvio     smallint   NOT NULL,
  RepTpoCmp       smallint   NOT NULL,
  RDASerie        varchar(2) NOT NULL,
  RDANroDesde     int        NOT NULL,
  RDANroHasta     int        NOT NULL,
  PRIMARY KEY (EmpresaId, RepFechaResumen, RepSecEnvio, RepTpoCmp, RDASerie, RDANroDesde));

-- Reference rows: the version of DGI's Reporte format and the VAT rates.
INSERT INTO Parametros VALUES ('REP_VERSION', '1.0');
INSERT INTO TasaIVA VALUES ('2007-07-01', 10, 22);
