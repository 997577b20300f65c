-- The message center's notices, in each account database (UFDATA_<account>_<year>).
CREATE TABLE MTC_Notice (
    ID            nvarchar(40)  NOT NULL PRIMARY KEY,
    MsgTypeID     nvarchar(20)  NOT NULL,
    Title         nvarchar(200) NOT NULL,
    Content       ntext         NULL,
    Sender        nvarchar(20)  NOT NULL,
    Receiver      nvarchar(20)  NOT NULL,
    SendTime      datetime      NOT NULL,
    Urgent        int           NOT NULL DEFAULT 1,
    MessageSource nvarchar(20)  NULL,
    HasRead       bit           NOT NULL DEFAULT 0
)
