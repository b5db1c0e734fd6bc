create table tbl_SentenceInfo(ID integer primary key autoincrement, EpisodeName text, SequenceNumber integer, Eng text, Ch text, FromDateTime text, ToDateTime text, Remark text, MarkDateTime text, SourceName text, KeyWord text);
create index ix_SentenceInfo_Episode on tbl_SentenceInfo(EpisodeName, FromDateTime, ToDateTime);
create table tbl_KeyPointInfo(ID integer primary key autoincrement, WordName text unique, DoubleClicked text, Note1 text, Pronounce text, HaveLearned text);
create table tbl_CategoryInfo(ID integer primary key autoincrement, Name text unique);
create table tbl_KeyPointCategory(KeyPointID integer, CategoryID integer, primary key(KeyPointID, CategoryID));
create table tbl_ConfigInfo(KeywordSaveWhenNotExist integer, SourceNames text);
insert into tbl_ConfigInfo values(0, 'Friends,BigBang,Modern,Pig');
