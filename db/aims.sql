-- The program's database, for SQLite: it stands in for the SQL Server database the code was written for.
-- Make it with: sqlite3 aims.db < db/aims.sql (run again, it leaves a fresh database).
-- A stored procedure is a view named as the procedure, one column per parameter, and an INSTEAD OF
-- INSERT trigger on it that holds the body: SQL.SQLProc runs insert into NAME(a, b) values(@a, @b).
-- A refusal is raise(abort, message). @opercode is passed to every procedure; no log is kept.

drop view if exists sp_classinfo_add;
drop view if exists sp_classinfo_mod;
drop view if exists sp_classinfo_del;
drop view if exists sp_subjectinfo_add;
drop view if exists sp_subjectinfo_mod;
drop view if exists sp_subjectinfo_del;
drop view if exists sp_goodsinfo_add;
drop view if exists sp_goodsinfo_mod;
drop view if exists sp_goodsinfo_del;
drop table if exists goodsinfo;
drop table if exists classinfo;
drop table if exists subjectinfo;

-- 商品类别. A code is its parent's code plus two digits; the root '0' has parent ''.
create table classinfo (
  clicode varchar(20) primary key,
  cliname varchar(50) not null,
  cliparent varchar(20) not null,
  climemo varchar(200)
);

-- 会计科目. sbidirect: D 借方, C 贷方.
create table subjectinfo (
  sbicode varchar(20) primary key,
  sbiusercode varchar(20),
  sbiname varchar(50) not null,
  sbiparent varchar(20) not null,
  sbidirect char(1),
  sbimemo varchar(200)
);

-- 商品信息
create table goodsinfo (
  gdicode varchar(20) primary key,
  gdiname varchar(50) not null,
  gdiclass varchar(20) not null,
  gdiunit varchar(10),
  gdispec varchar(50),
  gdimodel varchar(50),
  gdisellprice1 numeric(18,4) default 0,
  gdisellprice2 numeric(18,4) default 0,
  gdisellprice3 numeric(18,4) default 0,
  gdiminprice numeric(18,4) default 0,
  gdibuyprice1 numeric(18,4) default 0,
  gdibuyprice2 numeric(18,4) default 0,
  gdibuyprice3 numeric(18,4) default 0,
  gdimaxprice numeric(18,4) default 0,
  gdiminnum numeric(18,4) default 0,
  gdimaxnum numeric(18,4) default 0,
  gdifactory varchar(100),
  gdibarcode varchar(50),
  gdispell varchar(50),
  gdimemo varchar(200)
);

insert into classinfo values ('0', '所有分类', '', '');
insert into subjectinfo values ('0', '', '所有科目', '', '', '');

create view sp_classinfo_add(cliparent, cliname, climemo, opercode) as select null, null, null, null;
create trigger sp_classinfo_add instead of insert on sp_classinfo_add
begin
  insert into classinfo (clicode, cliname, cliparent, climemo)
  select new.cliparent || substr('0' || (ifnull(max(cast(substr(clicode, length(new.cliparent) + 1) as integer)), 0) + 1), -2),
    new.cliname, new.cliparent, new.climemo
  from classinfo where cliparent = new.cliparent;
end;

create view sp_classinfo_mod(clicode, cliname, climemo, opercode) as select null, null, null, null;
create trigger sp_classinfo_mod instead of insert on sp_classinfo_mod
begin
  update classinfo set cliname = new.cliname, climemo = new.climemo where clicode = new.clicode;
end;

create view sp_classinfo_del(clicode, opercode) as select null, null;
create trigger sp_classinfo_del instead of insert on sp_classinfo_del
begin
  select raise(abort, '该类别有下级类别，不能删除！') where exists (select 1 from classinfo where cliparent = new.clicode);
  select raise(abort, '该类别下有商品，不能删除！') where exists (select 1 from goodsinfo where gdiclass = new.clicode);
  delete from classinfo where clicode = new.clicode;
end;

create view sp_subjectinfo_add(sbiparent, sbiusercode, sbiname, sbidirect, sbimemo, opercode) as select null, null, null, null, null, null;
create trigger sp_subjectinfo_add instead of insert on sp_subjectinfo_add
begin
  insert into subjectinfo (sbicode, sbiusercode, sbiname, sbiparent, sbidirect, sbimemo)
  select new.sbiparent || substr('0' || (ifnull(max(cast(substr(sbicode, length(new.sbiparent) + 1) as integer)), 0) + 1), -2),
    new.sbiusercode, new.sbiname, new.sbiparent, new.sbidirect, new.sbimemo
  from subjectinfo where sbiparent = new.sbiparent;
end;

create view sp_subjectinfo_mod(sbicode, sbiusercode, sbiname, sbidirect, sbimemo, opercode) as select null, null, null, null, null, null;
create trigger sp_subjectinfo_mod instead of insert on sp_subjectinfo_mod
begin
  update subjectinfo set sbiusercode = new.sbiusercode, sbiname = new.sbiname, sbidirect = new.sbidirect, sbimemo = new.sbimemo
  where sbicode = new.sbicode;
end;

create view sp_subjectinfo_del(sbicode, opercode) as select null, null;
create trigger sp_subjectinfo_del instead of insert on sp_subjectinfo_del
begin
  select raise(abort, '该科目有下级科目，不能删除！') where exists (select 1 from subjectinfo where sbiparent = new.sbicode);
  delete from subjectinfo where sbicode = new.sbicode;
end;

create view sp_goodsinfo_add(gdicode, gdiname, gdiclass, gdiunit, gdispec, gdimodel, gdisellprice1, gdisellprice2, gdisellprice3,
  gdiminprice, gdibuyprice1, gdibuyprice2, gdibuyprice3, gdimaxprice, gdiminnum, gdimaxnum, gdifactory, gdibarcode, gdispell, gdimemo,
  opercode) as select null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null;
create trigger sp_goodsinfo_add instead of insert on sp_goodsinfo_add
begin
  select raise(abort, '商品编码已存在！') where exists (select 1 from goodsinfo where gdicode = new.gdicode);
  insert into goodsinfo values (new.gdicode, new.gdiname, new.gdiclass, new.gdiunit, new.gdispec, new.gdimodel, new.gdisellprice1,
    new.gdisellprice2, new.gdisellprice3, new.gdiminprice, new.gdibuyprice1, new.gdibuyprice2, new.gdibuyprice3, new.gdimaxprice,
    new.gdiminnum, new.gdimaxnum, new.gdifactory, new.gdibarcode, new.gdispell, new.gdimemo);
end;

create view sp_goodsinfo_mod(gdicode, gdiname, gdiclass, gdiunit, gdispec, gdimodel, gdisellprice1, gdisellprice2, gdisellprice3,
  gdiminprice, gdibuyprice1, gdibuyprice2, gdibuyprice3, gdimaxprice, gdiminnum, gdimaxnum, gdifactory, gdibarcode, gdispell, gdimemo,
  opercode) as select null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null;
create trigger sp_goodsinfo_mod instead of insert on sp_goodsinfo_mod
begin
  update goodsinfo set gdiname = new.gdiname, gdiclass = new.gdiclass, gdiunit = new.gdiunit, gdispec = new.gdispec,
    gdimodel = new.gdimodel, gdisellprice1 = new.gdisellprice1, gdisellprice2 = new.gdisellprice2, gdisellprice3 = new.gdisellprice3,
    gdiminprice = new.gdiminprice, gdibuyprice1 = new.gdibuyprice1, gdibuyprice2 = new.gdibuyprice2, gdibuyprice3 = new.gdibuyprice3,
    gdimaxprice = new.gdimaxprice, gdiminnum = new.gdiminnum, gdimaxnum = new.gdimaxnum, gdifactory = new.gdifactory,
    gdibarcode = new.gdibarcode, gdispell = new.gdispell, gdimemo = new.gdimemo
  where gdicode = new.gdicode;
end;

create view sp_goodsinfo_del(gdicode, opercode) as select null, null;
create trigger sp_goodsinfo_del instead of insert on sp_goodsinfo_del
begin
  delete from goodsinfo where gdicode = new.gdicode;
end;
