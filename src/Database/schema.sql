-- The branch database's tables that the program reads and writes.
CREATE TABLE tb_Profile (
    BranchID varchar(20) NOT NULL,
    BranchName nvarchar(200),
    branch_name nvarchar(200),
    CompanyName nvarchar(200),
    operating_datetime nvarchar(200),
    Sender_Mobile1 varchar(20),
    cutoff_time varchar(10)
);

-- CalledCount: 1 called and waiting to be announced, 100 announced and waiting for the board,
-- 200 shown on the board.
CREATE TABLE tb_JalratroQueue (
    QueueNo varchar(10) NOT NULL,
    CreatedDate datetime NOT NULL,
    QueueTime varchar(10),
    IP varchar(50),
    CalledDateTime datetime,
    CalledBy varchar(10),
    CalledCount int
);
