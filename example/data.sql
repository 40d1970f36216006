-- Example data: company 1 with its certificate (empresa.p12, password 'clave'), company 2 without
-- one, the numbers company 1 used and voided on 2026-12-01 and its approved documents of that day.
INSERT INTO Empresa VALUES (1, 219999820013, 1, 'empresa.p12', 'clave');
INSERT INTO Empresa VALUES (2, 219999830019, 1, '', '');
INSERT INTO FECAEUtilizado VALUES
  (1, 219999820013, 101, 'A', 1,  5, '2026-12-01', 'O'),
  (1, 219999820013, 101, 'A', 1,  6, '2026-12-01', 'O'),
  (1, 219999820013, 101, 'A', 1,  7, '2026-12-01', 'O'),
  (1, 219999820013, 101, 'A', 1,  8, '2026-12-01', 'O'),
  (1, 219999820013, 101, 'A', 1,  8, '2026-12-01', 'A'),
  (1, 219999820013, 101, 'A', 1,  9, '2026-12-01', 'O'),
  (1, 219999820013, 101, 'B', 1, 12, '2026-12-01', 'O'),
  (1, 219999820013, 101, 'B', 1, 13, '2026-12-01', 'O'),
  (1, 219999820013, 111, 'A', 1,  3, '2026-12-01', 'O'),
  (1, 219999820013, 101, 'A', 1,  4, '2026-11-30', 'O');
INSERT INTO FECab (EmpresaId, FECabId, FEFechaAlta, FECabEstado, FECabAptaResumen, FECabFechaResumen, FECabSuperaTope,
  FEIDDocTipoCFE, FEIDDocFchEmis, FEEMICdgDGISucur, FETOTTpoMoneda, FETOTTpoCambio, FETOTMntNoGrv, FETOTMntExpoyAsim,
  FECabMntImpuestoPerc, FETOTMntIVaenSusp, FETOTMntNetoIvaTasaMin, FETOTMntNetoIVATasaBasica, FETOTMntNetoIVAOtra,
  FETOTIVATasaMin, FETOTIVATasaBasica, FETOTMntIVATasaMin, FETOTMntIVATasaBasica, FETOTMntIVAOtra, FETOTMntTotRetenido) VALUES
  (1, 1, '2026-12-01', 'A', 1, '2026-12-01', 0, 101, '2026-12-01', 1, 'UYU', 1, 0,  0, 0, 0,   0, 1000, 0, 10, 22,  0, 220, 0, 0),
  (1, 2, '2026-12-01', 'A', 1, '2026-12-01', 1, 101, '2026-12-01', 1, 'UYU', 1, 30, 0, 0, 0, 500,    0, 0, 10, 22, 50,   0, 0, 0),
  (1, 3, '2026-12-01', 'A', 1, '2026-12-01', 0, 111, '2026-12-01', 1, 'USD', 40.5, 0, 0, 0, 0, 0, 100, 0, 10, 22,  0,  22, 0, 0),
  (1, 4, '2026-12-01', 'R', 1, '2026-12-01', 0, 101, '2026-12-01', 1, 'UYU', 1, 0,  0, 0, 0,   0, 9999, 0, 10, 22, 0, 2200, 0, 0);
