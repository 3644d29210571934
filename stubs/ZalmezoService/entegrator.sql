-- Stand-in of the integrator's service: the ENTEGRATOR row (ZalmezoConnectorService/sql/schema.sql)
-- for Ortam=TEST, pointing the connector at the stand-in and its account "ornek" (data.json).
INSERT INTO [dbo].[ENTEGRATOR] ([ortam], [entegrator], [gon_etiket], [wsadres], [wsuser], [wspassword], [gon_pk], [fat_aciklama], [fat_logo], [fat_turu], [token])
VALUES ('TEST', 'ZALMEZO', 'urn:mail:defaultgb@ornek.com.tr', 'https://localhost:8443/', 'ornek', 'Ornek.123', 'urn:mail:defaultpk@ornek.com.tr', N'Örnek Satıcı A.Ş. faturası', NULL, 'SATIS', NULL);
