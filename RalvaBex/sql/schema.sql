-- RalvaBex queue table. Each row is a receipt, or a command when FisNo is XRAPORU, ZRAPORU, IPTAL or
-- BELGEKAPAT. Satirlar holds the lines as a JSON array:
-- [{"UrunAdi":"EKMEK","KdvOran":1,"Fiyat":10.00,"Miktar":2,"Tutar":20.00,"KisimNo":1}]
-- ("[]" for commands). OdemeTipi 0 is cash, anything else credit card. The oldest row whose
-- CevapKodu is NULL is taken and then marked 'OK'.
CREATE TABLE [dbo].[YazarkasaModel] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [FisNo] nvarchar(50) NOT NULL,
    [Iskonto] decimal(18,2) NOT NULL DEFAULT 0,
    [Satirlar] nvarchar(max) NOT NULL DEFAULT N'[]',
    [Tarih] datetime NOT NULL DEFAULT (GETDATE()),
    [CevapKodu] nvarchar(50) NULL,
    [OdemeTipi] int NOT NULL DEFAULT 0
);
