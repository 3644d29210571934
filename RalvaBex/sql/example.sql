-- One receipt (two lines, 5.00 discount, cash) and one Z report command for the RalvaBex queue.
INSERT INTO [dbo].[YazarkasaModel] ([FisNo], [Iskonto], [Satirlar], [Tarih], [OdemeTipi])
VALUES (N'1001', 5.00, N'[{"UrunAdi":"EKMEK","KdvOran":1,"Fiyat":10.00,"Miktar":2,"Tutar":20.00,"KisimNo":1},{"UrunAdi":"KOLA","KdvOran":10,"Fiyat":35.00,"Miktar":1,"Tutar":35.00,"KisimNo":1}]', GETDATE(), 0);
INSERT INTO [dbo].[YazarkasaModel] ([FisNo], [Satirlar], [Tarih], [OdemeTipi])
VALUES (N'ZRAPORU', N'[]', GETDATE(), 0);
