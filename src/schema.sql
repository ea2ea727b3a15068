-- NordeRix database, applied by Program.startUp when the database has no tables yet.
CREATE TABLE member (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    userName TEXT NOT NULL UNIQUE,
    password TEXT NOT NULL,
    name TEXT NOT NULL DEFAULT '',
    surname TEXT NOT NULL DEFAULT ''
);

CREATE TABLE companyInfo (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    type TEXT NOT NULL,
    companyName TEXT, name TEXT, surname TEXT, address TEXT, city TEXT, town TEXT,
    phone TEXT, fax TEXT, taxOffice TEXT, taxNumber TEXT,
    firstLogin BOOLEAN NOT NULL DEFAULT 1,
    mePostData BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE parameterList (
    parameterName TEXT PRIMARY KEY,
    parameterDescription TEXT NOT NULL DEFAULT '',
    parameterValue TEXT NOT NULL DEFAULT '',
    parameterType TEXT NOT NULL DEFAULT 'text',
    parameterQuery TEXT NOT NULL DEFAULT ''
);

CREATE TABLE account (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    code TEXT NOT NULL,
    companyName TEXT NOT NULL,
    authorizedPersonel TEXT, phone TEXT, phoneMobile TEXT,
    addMemberId INTEGER, addMemberName TEXT
);

CREATE TABLE stock (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    code TEXT NOT NULL,
    barcode TEXT,
    productName TEXT NOT NULL,
    taxRate INTEGER NOT NULL DEFAULT 0,
    priceBuy REAL NOT NULL DEFAULT 0,
    priceBuyTaxInc INTEGER NOT NULL DEFAULT 0,
    priceSell REAL NOT NULL DEFAULT 0,
    priceSellTaxInc INTEGER NOT NULL DEFAULT 0,
    stock INTEGER NOT NULL DEFAULT 0,
    stockIn INTEGER NOT NULL DEFAULT 0,
    stockOut INTEGER NOT NULL DEFAULT 0
);

CREATE TABLE invoiceMaster (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    documentNumber TEXT, documentDate TEXT, paymentType TEXT, invoiceAction TEXT, invoiceBuyAction TEXT,
    accountCode TEXT, accountName TEXT,
    total REAL, totalTax REAL, totalInTax REAL, totalBuyInTax REAL,
    dateAdd TEXT, dateUpdate TEXT, addMemberId INTEGER, addMemberName TEXT
);

CREATE TABLE invoiceDetail (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    masterId INTEGER, masterDocumentNumber TEXT, masterDocumentDate TEXT, invoiceAction TEXT,
    accountCode TEXT, accountName TEXT,
    productId INTEGER, productCode TEXT, productName TEXT, productQuantity INTEGER,
    productPrice REAL, productPriceTaxIncluded BOOLEAN, productPriceBuy REAL, productPriceBuyTaxIncluded BOOLEAN,
    productPriceTaxRate INTEGER, productPriceTotal REAL, productPriceTotalTax REAL, productPriceTotalInTax REAL,
    productPriceBuyTotalInTax REAL,
    dateAdd TEXT, addMemberId INTEGER, addMemberName TEXT
);

CREATE TABLE stockAction (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    stockId INTEGER, src TEXT, act TEXT, quantityAdd INTEGER, quantityAfterAction INTEGER,
    invoiceMasterId INTEGER, invoiceDetailId INTEGER, invoiceDocumentNumber TEXT,
    dateAdd TEXT, addMemberId INTEGER, addMemberName TEXT
);

INSERT INTO member (userName, password, name, surname) VALUES ('admin', 'admin', 'Sistem', 'Yöneticisi');

INSERT INTO companyInfo (type, firstLogin, mePostData) VALUES ('companyInfo', 1, 0);

INSERT INTO parameterList (parameterName, parameterDescription, parameterValue, parameterType, parameterQuery) VALUES
    ('defaultInvoiceAccountSell', 'Satış faturasında varsayılan cari hesap', '', 'text', 'SELECT code, companyName FROM account ORDER BY code'),
    ('defaultInvoiceAccountBuy', 'Alış faturasında varsayılan cari hesap', '', 'text', 'SELECT code, companyName FROM account ORDER BY code'),
    ('invoiceSaveAfterClear', 'Fatura kaydedildikten sonra form temizlensin', '1', 'bool', '');
