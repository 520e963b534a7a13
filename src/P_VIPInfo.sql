create table P_VIPInfo (
	ID int identity(1,1) primary key,
	VipNum varchar(50),
	Password varchar(50),
	TrueName varchar(20),
	Sex bit,
	Questions varchar(50),
	Answers varchar(50),
	Email varchar(50),
	AdvancePayment money,
	Activate bit,
	LoadDate datetime,
	RecentDate datetime
)
