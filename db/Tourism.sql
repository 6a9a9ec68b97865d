CREATE TABLE TFinYear (ID INT PRIMARY KEY, FinYear NVARCHAR(9) NOT NULL);
CREATE TABLE TDistrict_master (dist_census_code INT PRIMARY KEY, distarea_name NVARCHAR(50), dist_name_hindi NVARCHAR(50), division_code INT);
CREATE TABLE BlockMaster (Block_Code INT PRIMARY KEY, District_Code INT NOT NULL, Block_HName NVARCHAR(50), Block_EName NVARCHAR(50));
CREATE TABLE ProjectMaster (ProjectCode INT IDENTITY(1,1) PRIMARY KEY, ApprovedYear INT, DistrictId INT, BlockId INT,
    ProjectName NVARCHAR(200) NOT NULL, ContractorName NVARCHAR(100), ContractorMobile NVARCHAR(15), AgencyName NVARCHAR(100),
    AgencyMobile NVARCHAR(15), ApprovalAmount DECIMAL(18,2), ApprovalDate DATE, LetterNo NVARCHAR(50), AgreementNo NVARCHAR(50),
    AgreementDate DATE, WorkStartDate DATE, WorkEndDate DATE, AgreementAmount DECIMAL(18,2));
CREATE TABLE WorkTypeMaster (WorkTypeId INT PRIMARY KEY, WorkTypeName NVARCHAR(50) NOT NULL);
CREATE TABLE WorkMaster (WorkCode INT IDENTITY(1,1) PRIMARY KEY, ProjectId INT, WorkTypeId INT, WorkName NVARCHAR(200),
    WorkCost DECIMAL(18,2), StartDate DATE, EndDate DATE, Remarks NVARCHAR(500));
GO
CREATE PROCEDURE USP_ProjectMaster_Save @ApprovedYear INT, @DistrictId INT, @BlockId INT, @ProjectName NVARCHAR(200),
    @ContractorName NVARCHAR(100), @ContractorMobile NVARCHAR(15), @AgencyName NVARCHAR(100), @AgencyMobile NVARCHAR(15),
    @ApprovalAmount DECIMAL(18,2), @ApprovalDate DATE, @LetterNo NVARCHAR(50), @AgreementNo NVARCHAR(50),
    @AgreementDate DATE, @WorkStartDate DATE, @WorkEndDate DATE, @AgreementAmount DECIMAL(18,2)
AS
INSERT INTO ProjectMaster (ApprovedYear, DistrictId, BlockId, ProjectName, ContractorName, ContractorMobile, AgencyName,
    AgencyMobile, ApprovalAmount, ApprovalDate, LetterNo, AgreementNo, AgreementDate, WorkStartDate, WorkEndDate, AgreementAmount)
VALUES (@ApprovedYear, @DistrictId, @BlockId, @ProjectName, @ContractorName, @ContractorMobile, @AgencyName,
    @AgencyMobile, @ApprovalAmount, @ApprovalDate, @LetterNo, @AgreementNo, @AgreementDate, @WorkStartDate, @WorkEndDate, @AgreementAmount);
SELECT SCOPE_IDENTITY();
GO
CREATE PROCEDURE USP_WorkMaster_Save @ProjectId INT, @WorkTypeId INT, @WorkName NVARCHAR(200), @WorkCost DECIMAL(18,2),
    @StartDate DATE, @EndDate DATE, @Remarks NVARCHAR(500)
AS
INSERT INTO WorkMaster (ProjectId, WorkTypeId, WorkName, WorkCost, StartDate, EndDate, Remarks)
VALUES (@ProjectId, @WorkTypeId, @WorkName, @WorkCost, @StartDate, @EndDate, @Remarks);
SELECT SCOPE_IDENTITY();
GO
INSERT INTO TFinYear VALUES (1, N'2024-25'), (2, N'2025-26'), (3, N'2026-27');
INSERT INTO TDistrict_master VALUES (230, N'Patna', N'पटना', 1), (240, N'Gaya', N'गया', 2), (229, N'Nalanda', N'नालंदा', 1);
INSERT INTO BlockMaster VALUES (1, 230, N'दानापुर', N'Danapur'), (2, 230, N'फतुहा', N'Fatuha'),
    (3, 240, N'बोधगया', N'Bodhgaya'), (4, 240, N'शेरघाटी', N'Sherghati'), (5, 229, N'राजगीर', N'Rajgir'), (6, 229, N'हिलसा', N'Hilsa');
INSERT INTO WorkTypeMaster VALUES (1, N'भवन निर्माण'), (2, N'सड़क'), (3, N'सौंदर्यीकरण');
